using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Text;
using System.Linq;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Controls.GridView;
using braraVio.Translation;


namespace braraVio.Translation.Gui
{    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();

            btnClose.Click += new RoutedEventHandler(btnClose_Click);

            string text = InfoText();

            //create a Paragraph
            Paragraph paragraph = new Paragraph();
            //set some properties
            paragraph.FontSize = 10;
            paragraph.FontFamily = new FontFamily("Verdana");
            paragraph.TextAlignment = TextAlignment.Left;
            //add the text
            paragraph.Inlines.Add(text);

            FlowDocument doc = new FlowDocument();
            doc.Blocks.Add(paragraph);
            flowDocReader.Document = doc;
        }

        void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private string InfoText()
        {
            // The version comes from this window's own assembly and is formatted by
            // Version.ToString, such as 1.2.0.0.
            var version = this.GetType().Assembly.GetName().Version.ToString();

            var sb = new StringBuilder();
            sb.Append("braraVio Translation ");
            sb.Append(version).AppendLine();
            sb.Append("Copyright © braraVio Software GmbH 2009-2010.").AppendLine();
            sb.AppendLine();
            sb.Append("All rights reserved. This software is protected by copyright. braraVio ® is a registered trademark of braraVio Software GmbH.").AppendLine();
            sb.AppendLine();
            sb.Append("*** Credits:").AppendLine();
            sb.AppendLine();
            sb.Append("Concept: Alex Morgan, Chris Taylor.").AppendLine();
            sb.Append("Coding: Alex Morgan, Sam Porter.").AppendLine();
            sb.Append("QC: Chris Taylor, Sam Porter.").AppendLine();
            // This last line has no trailing line break, so the text ends right after it.
            sb.Append("Graphical design: Alex Morgan, Robin Hale");
            return sb.ToString();
        }
    }
}
