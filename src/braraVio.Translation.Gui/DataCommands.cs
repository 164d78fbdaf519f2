/*
 * Defines the application's menu and keyboard commands as shared static RoutedUICommand instances
 * that XAML and code-behind refer to by property. The static constructor creates every instance
 * once and attaches the keyboard shortcuts, before any property is first read. Each command only
 * names an action. Its behaviour comes from whatever CommandBinding handles it on the focused
 * element's route, and a shortcut fires only where such a binding exists.
 */
using System.Windows.Input;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Every property has a private setter and is assigned only in the static constructor, so
    /// callers always share one instance per command, and routing, which matches bindings by
    /// instance, stays consistent.
    /// </summary>
    public static class DataCommands
    {
        /// <summary>
        /// Transform1 and Transform2 are separate instances that share one display text. A
        /// CommandBinding registered for one never handles the other, so two controls can show the
        /// same menu label and still be routed to different handlers.
        /// </summary>
        public static RoutedUICommand Transform1 { get; private set; }
        public static RoutedUICommand Transform2 { get; private set; }
        public static RoutedUICommand CloneRelink1 { get; private set; }
        public static RoutedUICommand CloneRelink2 { get; private set; }
        public static RoutedUICommand BatchTransformation { get; private set; }
        public static RoutedUICommand AddLanguage { get; private set; }
        public static RoutedUICommand DeleteLanguage { get; private set; }
        public static RoutedUICommand RefreshTranslations { get; private set; }
        public static RoutedUICommand RefreshTreeViewObjects { get; private set; }
        public static RoutedUICommand ShowClosedPanes { get; private set; }
        public static RoutedUICommand ResetPanePositions { get; private set; }
        public static RoutedUICommand RemoveDuplicates { get; private set; }
        public static RoutedUICommand DeleteTranslation { get; private set; }
        public static RoutedUICommand DeleteExpression { get; private set; }
        public static RoutedUICommand SaveVBA { get; private set; }
        public static RoutedUICommand AppInfo { get; private set; }
        public static RoutedUICommand CloseApplication { get; private set; }
        public static RoutedUICommand OpenDictionary { get; private set; }
        public static RoutedUICommand ShowIgnoreList { get; private set; }
        public static RoutedUICommand TranslateAll { get; private set; }
        public static RoutedUICommand DefaultLanguage { get; private set; }
        public static RoutedUICommand UndoTransformation1 { get; private set; }
        public static RoutedUICommand UndoTransformation2 { get; private set; }
        public static RoutedUICommand TranslationUnnecessary1 { get; private set; }
        public static RoutedUICommand TranslationUnnecessary2 { get; private set; }
        public static RoutedUICommand EditExpression1 { get; private set; }
        public static RoutedUICommand EditExpression2 { get; private set; }
        public static RoutedUICommand LicenseUpdate { get; private set; }

        /// <summary>
        /// Each command gets its menu text, its name and this class as owner type. Only some
        /// commands also get gestures.
        /// </summary>
        static DataCommands()
        {
            Transform1 = new RoutedUICommand("Transform expression", nameof(Transform1), typeof(DataCommands));
            Transform2 = new RoutedUICommand("Transform expression", nameof(Transform2), typeof(DataCommands));
            CloneRelink1 = new RoutedUICommand("Clone/Relink translation", nameof(CloneRelink1), typeof(DataCommands));
            CloneRelink2 = new RoutedUICommand("Clone/Relink translation", nameof(CloneRelink2), typeof(DataCommands));
            BatchTransformation = new RoutedUICommand("Batch transformation", nameof(BatchTransformation), typeof(DataCommands));
            // The third KeyGesture argument supplies the shortcut text that a bound menu item
            // shows, here "Ctrl+B". The gestures added below without it leave WPF to build that
            // text.
            BatchTransformation.InputGestures.Add(new KeyGesture(Key.B, ModifierKeys.Control, "Ctrl+B"));
            AddLanguage = new RoutedUICommand("Add language", nameof(AddLanguage), typeof(DataCommands));
            AddLanguage.InputGestures.Add(new KeyGesture(Key.L, ModifierKeys.Control, "Ctrl+L"));
            DeleteLanguage = new RoutedUICommand("Delete language", nameof(DeleteLanguage), typeof(DataCommands));
            RefreshTranslations = new RoutedUICommand("Refresh translations", nameof(RefreshTranslations), typeof(DataCommands));
            // Plain F5 refreshes translations and Alt+F5 refreshes the tree view. The modifier
            // alone decides which command a press of F5 raises, so changing either gesture can
            // make the two collide.
            RefreshTranslations.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.None));
            RefreshTreeViewObjects = new RoutedUICommand("Refresh TreeView objects", nameof(RefreshTreeViewObjects), typeof(DataCommands));
            RefreshTreeViewObjects.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.Alt));
            ShowClosedPanes = new RoutedUICommand("Show closed panes", nameof(ShowClosedPanes), typeof(DataCommands));
            // Alt+R (ShowClosedPanes) and Ctrl+R (ResetPanePositions) share a key and differ only
            // by modifier, like Ctrl+D and Alt+D further down.
            ShowClosedPanes.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Alt));
            ResetPanePositions = new RoutedUICommand("Reset pane positions", nameof(ResetPanePositions), typeof(DataCommands));
            ResetPanePositions.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control, "Ctrl+R"));
            RemoveDuplicates = new RoutedUICommand("Remove duplicates", nameof(RemoveDuplicates), typeof(DataCommands));
            RemoveDuplicates.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Control, "Ctrl+D"));
            DeleteTranslation = new RoutedUICommand("Delete translation", nameof(DeleteTranslation), typeof(DataCommands));
            // Shift+Del deletes a translation while plain Del, on the next command, deletes the
            // whole expression. Swapping or dropping the Shift modifier changes which entity a
            // keystroke removes.
            DeleteTranslation.InputGestures.Add(new KeyGesture(Key.Delete, ModifierKeys.Shift, "Shift+Del"));
            DeleteExpression = new RoutedUICommand("Delete expression", nameof(DeleteExpression), typeof(DataCommands));
            // ModifierKeys.None is accepted here because Delete is not a letter or digit key. An
            // unmodified letter gesture would make the KeyGesture constructor throw inside this
            // static constructor, and every command property would then become unusable.
            DeleteExpression.InputGestures.Add(new KeyGesture(Key.Delete, ModifierKeys.None));
            SaveVBA = new RoutedUICommand("Save VBA", nameof(SaveVBA), typeof(DataCommands));
            SaveVBA.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control, "Ctrl+S"));
            CloseApplication = new RoutedUICommand("Close application", nameof(CloseApplication), typeof(DataCommands));
            // Alt+F4 is attached as a gesture, so it reaches CloseApplication only where a binding
            // for that command sits on the focused route.
            CloseApplication.InputGestures.Add(new KeyGesture(Key.F4, ModifierKeys.Alt));
            OpenDictionary = new RoutedUICommand("Open dictionary", nameof(OpenDictionary), typeof(DataCommands));
            // Alt+D opens the dictionary while Ctrl+D removes duplicates.
            OpenDictionary.InputGestures.Add(new KeyGesture(Key.D, ModifierKeys.Alt));
            ShowIgnoreList = new RoutedUICommand("Show ignore list", nameof(ShowIgnoreList), typeof(DataCommands));
            ShowIgnoreList.InputGestures.Add(new KeyGesture(Key.I, ModifierKeys.Control, "Ctrl+I"));
            TranslateAll = new RoutedUICommand("Translate all", nameof(TranslateAll), typeof(DataCommands));
            TranslateAll.InputGestures.Add(new KeyGesture(Key.T, ModifierKeys.Control, "Ctrl+T"));
            // DefaultLanguage, DeleteLanguage, the numbered Transform, CloneRelink, Undo,
            // ignore-list and Edit pairs, and AppInfo get no gestures, so they run only from
            // controls bound to them.
            DefaultLanguage = new RoutedUICommand("Default language", nameof(DefaultLanguage), typeof(DataCommands));
            UndoTransformation1 = new RoutedUICommand("Undo transformation", nameof(UndoTransformation1), typeof(DataCommands));
            UndoTransformation2 = new RoutedUICommand("Undo transformation", nameof(UndoTransformation2), typeof(DataCommands));
            // The menu text "Add to ignore list" differs from the command name. The name is what
            // bindings and serialization see, and the text is what users see.
            TranslationUnnecessary1 = new RoutedUICommand("Add to ignore list", nameof(TranslationUnnecessary1), typeof(DataCommands));
            TranslationUnnecessary2 = new RoutedUICommand("Add to ignore list", nameof(TranslationUnnecessary2), typeof(DataCommands));
            EditExpression1 = new RoutedUICommand("Edit expression", nameof(EditExpression1), typeof(DataCommands));
            EditExpression2 = new RoutedUICommand("Edit expression", nameof(EditExpression2), typeof(DataCommands));
            LicenseUpdate = new RoutedUICommand("License update", nameof(LicenseUpdate), typeof(DataCommands));
            LicenseUpdate.InputGestures.Add(new KeyGesture(Key.U, ModifierKeys.Control, "Ctrl+U"));
            // AppInfo is created last even though its property is declared earlier. This is
            // harmless because all assignments finish within the static constructor before any
            // property can be read.
            AppInfo = new RoutedUICommand("About braraVio Translation", nameof(AppInfo), typeof(DataCommands));
        }
    }
}
