/*
 * Lets the user choose the default language of one add-on among the cultures of the translation
 * table, starting from the current default. After OK with a choice, SaveDefaultLanguage is true
 * and DefaultCulture holds the choice; after Cancel nothing is to be saved.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for DefaultLanguage.xaml
    /// </summary>
    public partial class DefaultLanguage : Window
    {
        public DefaultLanguage(List<CultureInfo> cultures, CultureInfo currentDefault, string addOn)
        {
            InitializeComponent();

            // The empty add-on is the OFFICE entry of the add-on list.
            txtAddOn.Text = "Default language of the add-on " + (addOn == "" ? "OFFICE" : addOn) + ":";
            cultureComboBox.ItemsSource = cultures;
            cultureComboBox.SelectedItem = currentDefault;
            DefaultCulture = currentDefault;
        }

        public CultureInfo DefaultCulture { get; private set; }

        public bool SaveDefaultLanguage { get; private set; }

        private void cmdOk_Click(object sender, RoutedEventArgs e)
        {
            if (cultureComboBox.SelectedItem != null)
            {
                DefaultCulture = (CultureInfo)cultureComboBox.SelectedItem;
                SaveDefaultLanguage = true;
            }
            Close();
        }
    }
}
