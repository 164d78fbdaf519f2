/*
 * Overlay that covers the main window while a long operation runs and shows its message. It is
 * hidden until ShowHandlerDialog is called. Both methods may be called from worker threads, such as
 * the tree builder's, and then hand the change to the control's own dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for ProgressIndicator.xaml
    /// </summary>
    public partial class ProgressIndicator : UserControl
    {
        public ProgressIndicator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the overlay with the message; a repeated call only replaces the message.
        /// </summary>
        public void ShowHandlerDialog(string message)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action<string>(ShowHandlerDialog), message);
                return;
            }

            txtMessage.Text = message;
            Visibility = Visibility.Visible;
        }

        public void HideHandlerDialog()
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action(HideHandlerDialog));
                return;
            }

            Visibility = Visibility.Collapsed;
        }
    }
}
