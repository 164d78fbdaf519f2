/*
 * The user's saved settings: main window geometry and state, the visible translation columns, the
 * dock layouts, both cultures, the add-on and the column widths of the translations grid and the
 * details grid. The constructor starts from first-run defaults and loads the values saved last;
 * Save writes all of them to one XML file in the user's application-data folder. Callers create an
 * instance, change some values and save, so the values they do not touch are kept.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using braraVio.Translation.Core;

namespace braraVio.Translation.Gui
{
    public class UserPreferences
    {
        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "braraVio Translation", "UserPreferences.xml");

        public UserPreferences()
        {
            // First-run defaults. The cultures are built as the repository builds the cultures of
            // the translation table (eng and deu when the table is created), so they compare equal.
            WindowHeight = 700;
            WindowWidth = 1000;
            WindowTop = double.NaN;
            WindowLeft = double.NaN;
            WindowState = WindowState.Normal;
            TranslationColumnsToDisplay = "11111";
            DockLayoutPosition = "";
            DockLayoutRestore = "";
            PrimaryCulture = new CultureInfo(CultureIdentifier.GetCultureLCID("eng"));
            SecondaryCulture = new CultureInfo(CultureIdentifier.GetCultureLCID("deu"));
            AddOn = "";
            WId = 60;
            WIdentifier = 150;
            WAddon = 80;
            WDescription = 150;
            WTechDescription = 150;
            WPrimaryCulture = 250;
            WSecondaryCulture = 250;
            WName = 150;
            WPrq1 = 250;
            WPrq2 = 250;
            WCaption = 200;
            WTag = 150;

            Load();
        }

        public double WindowHeight { get; set; }
        public double WindowWidth { get; set; }
        public double WindowTop { get; set; }
        public double WindowLeft { get; set; }
        public WindowState WindowState { get; set; }

        /// <summary>
        /// One character per translation column (ID, Identifier, AddOn, Description, technical
        /// description), "1" for visible.
        /// </summary>
        public string TranslationColumnsToDisplay { get; set; }
        public string DockLayoutPosition { get; set; }
        public string DockLayoutRestore { get; set; }
        public CultureInfo PrimaryCulture { get; set; }
        public CultureInfo SecondaryCulture { get; set; }
        public string AddOn { get; set; }

        // Translations grid column widths
        public double WId { get; set; }
        public double WIdentifier { get; set; }
        public double WAddon { get; set; }
        public double WDescription { get; set; }
        public double WTechDescription { get; set; }
        public double WPrimaryCulture { get; set; }
        public double WSecondaryCulture { get; set; }

        // Details grid column widths
        public double WName { get; set; }
        public double WPrq1 { get; set; }
        public double WPrq2 { get; set; }
        public double WCaption { get; set; }
        public double WTag { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));

            XElement root = new XElement("UserPreferences",
                new XElement("WindowHeight", WindowHeight),
                new XElement("WindowWidth", WindowWidth),
                new XElement("WindowTop", WindowTop),
                new XElement("WindowLeft", WindowLeft),
                new XElement("WindowState", WindowState),
                new XElement("TranslationColumnsToDisplay", TranslationColumnsToDisplay),
                new XElement("DockLayoutPosition", DockLayoutPosition),
                new XElement("DockLayoutRestore", DockLayoutRestore),
                new XElement("PrimaryCulture", PrimaryCulture?.Name),
                new XElement("SecondaryCulture", SecondaryCulture?.Name),
                new XElement("AddOn", AddOn),
                new XElement("WId", WId),
                new XElement("WIdentifier", WIdentifier),
                new XElement("WAddon", WAddon),
                new XElement("WDescription", WDescription),
                new XElement("WTechDescription", WTechDescription),
                new XElement("WPrimaryCulture", WPrimaryCulture),
                new XElement("WSecondaryCulture", WSecondaryCulture),
                new XElement("WName", WName),
                new XElement("WPrq1", WPrq1),
                new XElement("WPrq2", WPrq2),
                new XElement("WCaption", WCaption),
                new XElement("WTag", WTag));

            root.Save(FilePath);
        }

        /// <summary>
        /// A value missing from the file keeps its default; a culture saved empty (none was
        /// selected) keeps the default culture.
        /// </summary>
        private void Load()
        {
            if (!File.Exists(FilePath))
                return;

            XElement root = XElement.Load(FilePath);

            WindowHeight = (double?)root.Element("WindowHeight") ?? WindowHeight;
            WindowWidth = (double?)root.Element("WindowWidth") ?? WindowWidth;
            WindowTop = (double?)root.Element("WindowTop") ?? WindowTop;
            WindowLeft = (double?)root.Element("WindowLeft") ?? WindowLeft;
            if (root.Element("WindowState") != null)
                WindowState = (WindowState)Enum.Parse(typeof(WindowState), root.Element("WindowState").Value);
            TranslationColumnsToDisplay = (string)root.Element("TranslationColumnsToDisplay") ?? TranslationColumnsToDisplay;
            DockLayoutPosition = (string)root.Element("DockLayoutPosition") ?? DockLayoutPosition;
            DockLayoutRestore = (string)root.Element("DockLayoutRestore") ?? DockLayoutRestore;
            if (!string.IsNullOrEmpty((string)root.Element("PrimaryCulture")))
                PrimaryCulture = new CultureInfo(root.Element("PrimaryCulture").Value);
            if (!string.IsNullOrEmpty((string)root.Element("SecondaryCulture")))
                SecondaryCulture = new CultureInfo(root.Element("SecondaryCulture").Value);
            AddOn = (string)root.Element("AddOn") ?? AddOn;
            WId = (double?)root.Element("WId") ?? WId;
            WIdentifier = (double?)root.Element("WIdentifier") ?? WIdentifier;
            WAddon = (double?)root.Element("WAddon") ?? WAddon;
            WDescription = (double?)root.Element("WDescription") ?? WDescription;
            WTechDescription = (double?)root.Element("WTechDescription") ?? WTechDescription;
            WPrimaryCulture = (double?)root.Element("WPrimaryCulture") ?? WPrimaryCulture;
            WSecondaryCulture = (double?)root.Element("WSecondaryCulture") ?? WSecondaryCulture;
            WName = (double?)root.Element("WName") ?? WName;
            WPrq1 = (double?)root.Element("WPrq1") ?? WPrq1;
            WPrq2 = (double?)root.Element("WPrq2") ?? WPrq2;
            WCaption = (double?)root.Element("WCaption") ?? WCaption;
            WTag = (double?)root.Element("WTag") ?? WTag;
        }
    }
}
