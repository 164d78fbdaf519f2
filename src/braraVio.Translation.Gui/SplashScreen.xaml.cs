/*
 * Shown while the main window loads: the main window creates it at the start of its constructor
 * and closes it at the end. Creating it shows it at once.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for SplashScreen.xaml
    /// </summary>
    public partial class SplashScreen : Window
    {
        public SplashScreen()
        {
            InitializeComponent();
            Show();
            // The main window keeps the UI thread busy while it loads, so the splash is drawn now.
            Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
        }
    }
}
