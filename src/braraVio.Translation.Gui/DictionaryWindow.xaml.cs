/*
 * Looks up a single word or phrase with the web translation service that Translate all uses,
 * between two languages the user picks.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using Google.API.Translate;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for DictionaryWindow.xaml
    /// </summary>
    public partial class DictionaryWindow : Window
    {
        public DictionaryWindow()
        {
            InitializeComponent();

            var cultures = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                .Where(c => c.LCID != CultureInfo.InvariantCulture.LCID)
                .OrderBy(c => c.EnglishName)
                .ToList();
            fromComboBox.ItemsSource = cultures;
            toComboBox.ItemsSource = cultures;
            fromComboBox.SelectedItem = new CultureInfo("en");
            toComboBox.SelectedItem = new CultureInfo("de");
        }

        private void cmdTranslate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CultureInfo from = fromComboBox.SelectedItem as CultureInfo;
                CultureInfo to = toComboBox.SelectedItem as CultureInfo;
                if (from == null || to == null || string.IsNullOrEmpty(txtText.Text))
                    return;

                // Same client and language conversion as Translate all in the main window.
                TranslateClient client = new TranslateClient("http://code.google.com");
                txtResult.Text = client.Translate(txtText.Text, (Language)from.Name, (Language)to.Name);
            }
            catch (Exception ex)
            {
                ErrorWindow.ShowErrorWindow(ex);
            }
        }

        private void cmdClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
