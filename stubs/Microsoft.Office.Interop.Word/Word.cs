// Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word); see README "Stand-ins".
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel
    {
        wdAlertsNone = 0
    }

    public interface _Application
    {
        void Quit();
    }

    // A Word instance; it keeps the documents opened through it.
    public class Application : _Application
    {
        public Application() { Documents = new Documents(this); }

        public Documents Documents { get; }
        public WdAlertLevel DisplayAlerts { get; set; }

        public void Quit() { object missing = null; Quit(ref missing, ref missing, ref missing); }

        // Closes every open document; SaveChanges true saves each one first.
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (var document in Documents.ToList()) document.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Documents : IEnumerable<Document>
    {
        private readonly Application _application;
        private readonly List<Document> _items = new List<Document>();

        internal Documents(Application application) { _application = application; }

        // Opens an existing file; its VBA project starts empty (a test fills it through VBProject).
        public Document Open(string FileName, bool ReadOnly = false)
        {
            if (!File.Exists(Document.LocalPath(FileName))) throw new COMException("This file could not be found: " + FileName);
            var document = new Document(_application, FileName);
            _items.Add(document);
            return document;
        }

        internal void Remove(Document document) => _items.Remove(document);
        public IEnumerator<Document> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface _Document
    {
        void SaveAs(string FileName);
    }

    public class Document : _Document
    {
        private string _fullName;
        private bool _saved = true;

        internal Document(Application application, string fileName) { Application = application; _fullName = LocalPath(fileName); }

        public Application Application { get; }
        public VBProject VBProject { get; } = new VBProject();
        public string Name => System.IO.Path.GetFileName(_fullName);
        public string Path => System.IO.Path.GetDirectoryName(_fullName);
        // False once the document or a module of its VBA project changed.
        public bool Saved { get => _saved && VBProject.VBComponents.Cast<VBComponent>().All(c => c.Saved); set => _saved = value; }

        // Writes the document under FileName (a copy when the name differs) and marks it and its VBA project saved.
        public void SaveAs(string FileName)
        {
            var target = LocalPath(FileName);
            if (target != _fullName) File.Copy(_fullName, target, true);
            _fullName = target;
            _saved = true;
            foreach (VBComponent component in VBProject.VBComponents) component.Saved = true;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            SaveAs((string)FileName);
        }

        // SaveChanges true saves the document before it leaves Application.Documents.
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (SaveChanges is bool save && save) SaveAs(_fullName);
            Application.Documents.Remove(this);
        }

        // Word takes Windows paths: a backslash separates folders.
        internal static string LocalPath(string fileName) => System.IO.Path.GetFullPath(fileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
    }
}
