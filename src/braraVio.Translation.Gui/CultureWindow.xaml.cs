/*
 * Lets the user pick a language that the translation table does not hold yet. The list offers one
 * neutral culture per three-letter language name, since the table keeps one column per such name.
 * NewCulture is the chosen culture after OK, and null after Cancel or without a choice.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using braraVio.Translation.Core;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for CultureWindow.xaml
    /// </summary>
    public partial class CultureWindow : Window
    {
        public CultureWindow(List<CultureInfo> existingCultures)
        {
            InitializeComponent();

            // Cultures without an own LCID (4096) are left out: the repository rebuilds each
            // culture of the table from its LCID.
            cultureComboBox.ItemsSource = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                .Where(c => c.LCID != CultureInfo.InvariantCulture.LCID && c.LCID != 4096)
                .Where(c => !existingCultures.Any(e => e.ThreeLetterISOLanguageName == c.ThreeLetterISOLanguageName))
                .GroupBy(c => c.ThreeLetterISOLanguageName)
                .Select(g => g.First())
                .OrderBy(c => c.EnglishName)
                .ToList();
        }

        public CultureInfo NewCulture { get; private set; }

        private void cmdOk_Click(object sender, RoutedEventArgs e)
        {
            CultureInfo selected = cultureComboBox.SelectedItem as CultureInfo;
            // Built as the repository builds the cultures it reads back from the table, so the
            // caller finds the new culture in the reloaded list.
            if (selected != null)
                NewCulture = new CultureInfo(CultureIdentifier.GetCultureLCID(selected.ThreeLetterISOLanguageName));
            Close();
        }
    }
}
