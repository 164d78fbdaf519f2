/*
 * Shows an exception in a modal dialog. The message goes to the visible text, and the type name,
 * inner exception and stack trace go to the expandable details. Without an exception, both texts
 * stay empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text;

namespace braraVio.Translation.Gui
{
    public partial class ErrorWindow : Window
    {
        public ErrorWindow() : this(null) { }

        public ErrorWindow(Exception ex)
        {
            InitializeComponent();

            if (ex == null) return;
            txtMessage.Text = ex.Message;
            txtMoreInfo.Text = MoreInfo(ex);
        }

        public static void ShowErrorWindow(Exception ex)
        {
            new ErrorWindow(ex).ShowDialog();
        }

        private void cmdOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private string MoreInfo(Exception ex)
        {
            var sb = new StringBuilder();
            sb.Append(ex.GetType().Name);
            sb.AppendLine();
            // Append uses the inner exception's ToString, so its message and stack appear here; a
            // null inner exception adds only the line break.
            sb.Append(ex.InnerException);
            sb.AppendLine();
            sb.Append(ex.StackTrace);
            sb.AppendLine();
            return sb.ToString();
        }
    }
}
