/*
 * Start of the program: opens the database file named on the command line and shows the main
 * window on it. Without a file name it tells the user how to start the program and ends.
 */
using System;
using System.IO;
using System.Windows;
using braraVio.Interop.DbServer;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length == 0)
            {
                MessageBox.Show("Start the program with the database file to translate:\n\nbraraVio.Translation.Gui.exe <database file>",
                    "braraVio Translation", MessageBoxButton.OK, MessageBoxImage.Information);
                Shutdown();
                return;
            }

            try
            {
                Database database = new Database(Path.GetFullPath(e.Args[0]));
                // The main window shows its own splash screen while its constructor loads.
                TranslationForm translationForm = new TranslationForm(database);
                MainWindow = translationForm;
                translationForm.Show();
            }
            catch (Exception ex)
            {
                ErrorWindow.ShowErrorWindow(ex);
                Shutdown();
            }
        }
    }
}
