/*
 * Main window logic that connects one database and its translation table to four panes: the object
 * tree, the object details grid, the translations grid and the column filter. The constructor
 * loads the data layer, checks the database, fills the add-on and culture lists, wires the
 * child-control events, restores user preferences and then checks the license, which can switch
 * the editing commands off. Transform and clone requests from the details grid go through
 * BeginTransformClone and TransformObjectExpression. These create or reuse a translation record
 * and write the rewritten expression back through ReplaceParserRequest. Batch runs walk every
 * object kind in a fixed order and log each change to a text file, and long operations run through
 * StartOperationWithMessage so a progress overlay shows while the work runs on the UI dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using braraVio.Translation.Core;
using braraVio.Translation.DatabaseRepository;
using Telerik.Windows.Controls;
using Google.API.Translate;
using System.Windows.Input;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.TreeListView;
using System.ComponentModel;
using System.Windows.Interop;
using Microsoft.VisualBasic;
using braraVio.Interop.Data;
using braraVio.Interop.DbServer;
using braraVio.Interop.ExprEditor;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using Application = braraVio.Interop.Data.Application;
using ExprEditor = braraVio.Interop.ExprEditor.ExprEditor;
using Document = Microsoft.Office.Interop.Word.Document;
using VBComponent = Microsoft.Vbe.Interop.VBComponent;
using Table = braraVio.Interop.DbServer.Table;
using Field = braraVio.Interop.DbServer.Field;
using Index = braraVio.Interop.DbServer.Index;
using Tenant = braraVio.Interop.DbServer.Tenant;
using UserMark = braraVio.Interop.DbServer.UserMark;
using UserMarkExpression = braraVio.Interop.DbServer.UserMarkExpression;
using SumExpression = braraVio.Interop.DbServer.SumExpression;
using WorkspaceGroup = braraVio.Interop.Data.WorkspaceGroup;
using Workspace = braraVio.Interop.Data.Workspace;
using TableLayout = braraVio.Interop.Data.TableLayout;
using FormControl = braraVio.Interop.Data.FormControl;
using SubForm = braraVio.Interop.Data.SubForm;
using ListColumn = braraVio.Interop.Data.ListColumn;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for TranslationForm.xaml
    /// </summary>
    public partial class TranslationForm : Window
    {
        /// <summary>
        /// Signature of the parameterless operations that StartOperationWithMessage queues on the
        /// dispatcher, such as SaveVBA, CloseWord, RemoveDuplicates, TranslateAll and LoadOrgData.
        /// </summary>
        private delegate void NoArgsDelegate();

        /// <summary>
        /// Access to the translation table, cultures, add-ons and default languages. The
        /// translations grid, details tree and object tree receive this same instance, so they all
        /// work on one store.
        /// </summary>
        private DbRepository _dbRepository;
        /// <summary>
        /// Built on _data, so it can only be created after LoadOrgData. Its only use here is the
        /// capability check in the constructor.
        /// </summary>
        private DatabaseWrapper _dbWrapper;
        private Database _database;
        /// <summary>
        /// Data-layer application object. LoadOrgData creates it lazily and binds it to _database
        /// in write mode. The batch run reads workspace groups, workspaces, table layouts and the
        /// VBA project from it, and the Closed handler writes its application data and then sets it
        /// to null.
        /// </summary>
        private Application _data;
        /// <summary>
        /// Cultures present in the translation table, reloaded by RefreshCulturesList. It is the
        /// ItemsSource of both culture boxes and the list that the culture setters and
        /// AddTransformation check against, so it must be reloaded after any culture is added or
        /// deleted.
        /// </summary>
        private List<CultureInfo> _currentCultures;

        /// <summary>
        /// Add-on names, read once at startup. The entry OFFICE stands for the empty add-on, and
        /// the AddOn setter and every BelongToAddOn call in the batch run test against this list.
        /// </summary>
        private List<string> _addOnList;

        /// <summary>
        /// Current add-on as it is stored in translation records; the OFFICE entry is held here as
        /// an empty string.
        /// </summary>
        private string _addOn;

        // Product, company and license management
        private string _product = "orgTranslation";
        /// <summary>
        /// Passed by reference to the license component together with the product name. A
        /// successful login or license update fills it, and it is then shown in the window title.
        /// </summary>
        private string _companyName = "";
        /// <summary>
        /// Set after a failed license check. Most CanExecute handlers return its negation, so it
        /// disables those commands in addition to the controls switched off in TurnAppInDemoMode.
        /// </summary>
        private bool _demoMode;

        /// <summary>
        /// Word documents that carry VBA, loaded at startup. They are saved by Save VBA, closed
        /// together with Word when the window closes, and searched for VBA controls in the batch
        /// run.
        /// </summary>
        private List<Document> _wordMacroTemplateList;

        /// <summary>
        /// The order of these steps matters. The data layer must exist before DatabaseWrapper, the
        /// add-on list before LoadUserPrefs runs the AddOn setter, and the culture list before
        /// LoadUserPrefs sets the cultures. Handlers are attached before anything can build the
        /// tree or change a selection, and the license check runs last because demo mode disables
        /// controls that were filled above.
        /// </summary>
        public TranslationForm(Database database)
        {
            InitializeComponent();

            // Kept open for the whole startup and closed as the constructor's last step.
            SplashScreen splash = new SplashScreen();

            _database = database;
            _dbRepository = new DbRepository(database);


            LoadOrgData();
            _dbWrapper = new DatabaseWrapper(_data);
            // Runs the wrapper's check against the repository before any add-on, culture or
            // translation data is read.
            _dbWrapper.CheckDbForMultilanguageCapability(_dbRepository);

            _addOnList = _dbRepository.GetAddOnList();
            _wordMacroTemplateList = _dbRepository.GetWordMacroTemplateList();

            // The add-on combo box binds to this provider. Pointing it at GetAddOnList on the same
            // repository and calling InitialLoad fills the box with the same names as _addOnList.
            ObjectDataProvider AddOnProvider = (ObjectDataProvider)Resources["AddOnProvider"];
            AddOnProvider.ObjectInstance = _dbRepository;
            AddOnProvider.MethodName = "GetAddOnList";
            AddOnProvider.InitialLoad();

            // Both child controls need the repository before the preferences loaded below set
            // cultures and add-on on them.
            GridTranslations.Initialize(_dbRepository);
            TreeDetails.InitializeGridTreeDetails(_database, _dbRepository);

            // The two Transform and two CloneRelink events differ only in which expression they
            // target (first or second) and whether they clone; all four end in
            // BeginTransformClone.
            TreeDetails.TransformClicked1 += this.TreeDetails_TransformClicked1;
            TreeDetails.TransformClicked2 += this.TreeDetails_TransformClicked2;
            TreeDetails.CloneRelinkClicked1 += this.TreeDetails_CloneRelinkClicked1;
            TreeDetails.CloneRelinkClicked2 += this.TreeDetails_CloneRelinkClicked2;
            TreeDetails.EditExpressionClicked1 += this.TreeDetails_EditExpressionClicked1;
            TreeDetails.EditExpressionClicked2 += this.TreeDetails_EditExpressionClicked2;
            TreeDetails.CurrentTranslationChanged += this.TreeDetails_CurrentTranslationChanged;
            TreeDetails.UndoTransformation1 += this.TreeDetails_UndoTransformation1;
            TreeDetails.UndoTransformation2 += this.TreeDetails_UndoTransformation2;

            // The grid reports its translation collection, which is passed on to the details tree,
            // and asks for column visibility to be applied again.
            GridTranslations.CurrentTranslationsChanged += this.GridTranslations_CurrentTranslationsChanged;
            GridTranslations.ShowTranslationGridColumns += this.GridTranslations_ShowTranslationGridColumns;
            TranslationGridFilter.TranslationGridFilterChanged += this.TranslationGridFilter_TranslationGridFilterChanged;

            // Tree building reports progress text into the overlay and hides the overlay when it
            // completes.
            TreeObjects.TreeBuilder.ProgressChanged += TreeBuilder_ProgressChanged;
            TreeObjects.TreeBuilder.BuildingTreeCompleted += TreeBuilder_BuildingTreeCompleted;

            // The culture list comes first because LoadUserPrefs checks the saved cultures against
            // it.
            RefreshCulturesList();

            LoadUserPrefs();
            // The grid content depends on the cultures just restored, and column visibility
            // depends on the grid already having its columns.
            RefreshTranslations();
            ShowTranslationGridColumns();
            UpdateStatusBar();

            sbPath.Text = database.FileName;

            // Runs after everything is filled; a failed check puts the window into demo mode.
            CheckLicense();

            splash.Close();
        }

        #region Local events

        /// <summary>
        /// Edits the first expression of the row whose button was pressed. VBA modules and controls
        /// have no expression, so their tag is edited instead and written back through
        /// SaveVbaTranslation. An empty or unchanged answer leaves the tag as it was.
        /// </summary>
        private void TreeDetails_EditExpressionClicked1(object sender, ExecutedRoutedEventArgs e)
        {
            // Exec on Expression 1
            Button button = e.OriginalSource as Button;
            // The button's DataContext is the details row. It becomes the current object so that
            // the later steps and the grid selection refer to it.
            TranslatedObject treeObject = button.DataContext as TranslatedObject;
            CurrentObject = treeObject;

            if (treeObject.TranslatedObjType == ObjectType.VbaModule || treeObject.TranslatedObjType == ObjectType.VbaControl) // VBAModule, VBAControl
            {
                string newTag = Microsoft.VisualBasic.Interaction.InputBox("Edit VBA module/control tag", "Edit tag - orgTranslation", CurrentObject.Tag, -1, -1);
                if (!String.IsNullOrEmpty(newTag))
                {
                    if (CurrentObject.Tag != newTag)
                    {
                        CurrentObject.Tag = newTag;
                        SaveVbaTranslation(CurrentObject);
                        TreeDetails.GridViewObjectsDetails.Rebind();
                    }
                }
            }
            else
            {

                // A form control's first expression is its parser request, so the type passed on is
                // switched to the case in which ReplaceParserRequest writes ParserRequest. The
                // object keeps the type the tree set.
                ObjectType objType = CurrentObject.TranslatedObjType;
                if (objType == ObjectType.FormControl)
                    objType = ObjectType.FormControl_Expression;

                string expr = CurrentObject.Prq1.Expression;

                // The expression editor changes expr by reference and is owned by this window
                // through its native handle.
                try
                {
                    ExprEditor f = new ExprEditorClass();
                    f.ShowDialog(new WindowInteropHelper(this).Handle.ToInt32(), ref expr, _database, null, "Edit expression - orgTranslation", false, false, false, false);
                }
                catch (COMException ex)
                {
                    if (ex.ErrorCode == -2147201023) // Operation cancelled button X
                        return;
                }

                // Only a changed text becomes a new parser request, which is stored on the row and
                // written into the object before the grid is rebound.
                if (expr != CurrentObject.Prq1.Expression)
                {
                    CurrentObject.Prq1 = _database.Parser.CreateRequest(expr, OrgDbCreateRequestEnum.OrgDbMustNotBeProtected);
                    ReplaceParserRequest(CurrentObject.Prq1, objType, CurrentObject.TranslatedObj);
                    TreeDetails.GridViewObjectsDetails.Rebind();
                }
            }
        }

        /// <summary>
        /// Same flow as the first-expression handler, but for the second expression. A table's
        /// second expression is its item name and a form control's is its tooltip, and the type is
        /// remapped so ReplaceParserRequest writes into that slot. VBA objects get no special case
        /// here.
        /// </summary>
        private void TreeDetails_EditExpressionClicked2(object sender, ExecutedRoutedEventArgs e)
        {
            // Exec on Expression 2
            Button button = e.OriginalSource as Button;
            TranslatedObject treeObject = button.DataContext as TranslatedObject;
            CurrentObject = treeObject;

            ObjectType objType = CurrentObject.TranslatedObjType;
            if (objType == ObjectType.Table)
                objType = ObjectType.Table_Property;
            else
                if (objType == ObjectType.FormControl)
                    objType = ObjectType.FormControl_ToolTip;

            string expr = CurrentObject.Prq2.Expression;

            try
            {
                ExprEditor f = new ExprEditorClass();
                f.ShowDialog(new WindowInteropHelper(this).Handle.ToInt32(), ref expr, _database, null, "Edit expression - orgTranslation", false, false, false, false);
            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == -2147201023)// Operation cancelled button X
                    return;
            }
            if (expr != CurrentObject.Prq2.Expression)
            {
                CurrentObject.Prq2 = _database.Parser.CreateRequest(expr, OrgDbCreateRequestEnum.OrgDbMustNotBeProtected);
                ReplaceParserRequest(CurrentObject.Prq2, objType, CurrentObject.TranslatedObj);
                TreeDetails.GridViewObjectsDetails.Rebind();
            }
        }

        /// <summary>
        /// Restores the first expression, or the tag for VBA objects, from the values kept in
        /// TagOriginal and PrqOriginal1. The stored value is written into the object before Prq1 is
        /// reset, so the rebound grid shows what is actually stored.
        /// </summary>
        private void TreeDetails_UndoTransformation1(object sender, EventArgs e)
        {
            TranslatedObject treeObject = sender as TranslatedObject;

            if (treeObject.TranslatedObjType == ObjectType.VbaModule || treeObject.TranslatedObjType == ObjectType.VbaControl) // VBAModule, VBAControl
            {
                treeObject.Tag = treeObject.TagOriginal;
                SaveVbaTranslation(treeObject);
            }
            else
            {
                ObjectType objType = treeObject.TranslatedObjType;
                if (objType == ObjectType.FormControl)
                    objType = ObjectType.FormControl_Expression;

                ReplaceParserRequest(treeObject.PrqOriginal1, objType, treeObject.TranslatedObj);
                treeObject.Prq1 = treeObject.PrqOriginal1;
            }
            TreeDetails.GridViewObjectsDetails.Rebind();
        }

        /// <summary>
        /// Restores the second expression from PrqOriginal2. The type is remapped as in
        /// BeginTransformClone, so the value goes back to the item name slot or the tooltip slot.
        /// </summary>
        private void TreeDetails_UndoTransformation2(object sender, EventArgs e)
        {
            TranslatedObject treeObject = sender as TranslatedObject;

            ObjectType objType = treeObject.TranslatedObjType;
            if (objType == ObjectType.Table)
                objType = ObjectType.Table_Property;
            if (objType == ObjectType.FormControl)
                objType = ObjectType.FormControl_ToolTip;

            ReplaceParserRequest(treeObject.PrqOriginal2, objType, treeObject.TranslatedObj);
            treeObject.Prq2 = treeObject.PrqOriginal2;
            TreeDetails.GridViewObjectsDetails.Rebind();
        }

        private void TranslationGridFilter_TranslationGridFilterChanged(object sender, RoutedEventArgs e)
        {
            ShowTranslationGridColumns();
        }

        private void GridTranslations_ShowTranslationGridColumns(object sender, EventArgs e)
        {
            ShowTranslationGridColumns();
        }

        /// <summary>
        /// The sender is the grid's translation collection itself, which is handed to the details
        /// tree through the CurrentTranslations setter.
        /// </summary>
        private void GridTranslations_CurrentTranslationsChanged(object sender, EventArgs e)
        {
            CurrentTranslations = (ObservableCollection<Core.Translation>)sender;

        }

        /// <summary>
        /// A null sender means the details row has no translation. The CurrentTranslation setter
        /// ignores null, so the grid selection is cleared directly instead.
        /// </summary>
        private void TreeDetails_CurrentTranslationChanged(object sender, EventArgs e)
        {
            Core.Translation t = (Core.Translation)sender;

            if (t != null)
            {
                CurrentTranslation = t;
            }
            else
            {
                GridTranslations.GridViewTranslations.SelectedItem = null;
            }
        }

        /// <summary>
        /// First expression; reuses a matching translation or creates one.
        /// </summary>
        private void TreeDetails_TransformClicked1(object sender, ExecutedRoutedEventArgs e)
        {
            BeginTransformClone(sender, e, true, false);
        }

        /// <summary>
        /// Second expression; reuses a matching translation or creates one.
        /// </summary>
        private void TreeDetails_TransformClicked2(object sender, ExecutedRoutedEventArgs e)
        {
            BeginTransformClone(sender, e, false, false);
        }

        /// <summary>
        /// First expression; copies the selected translation under a new identifier.
        /// </summary>
        private void TreeDetails_CloneRelinkClicked1(object sender, ExecutedRoutedEventArgs e)
        {
            BeginTransformClone(sender, e, true, true);
        }

        /// <summary>
        /// Second expression; copies the selected translation under a new identifier.
        /// </summary>
        private void TreeDetails_CloneRelinkClicked2(object sender, ExecutedRoutedEventArgs e)
        {
            BeginTransformClone(sender, e, false, true);
        }

        private void TreeBuilder_BuildingTreeCompleted(object sender, BuildingTreeCompletedEventArgs e)
        {
            HideProgressIndicator();
        }

        private void TreeBuilder_ProgressChanged(object sender, BuildTreeProgressChangedEventArgs e)
        {
            ShowProgressIndicator(e.Text);
        }

        #endregion

        #region Licensing

        /// <summary>
        /// The license component receives the product name, assembly path, company name and
        /// database by reference and fills _companyName on success. Success shows the company in
        /// the title; failure switches the window to demo mode.
        /// </summary>
        private void CheckLicense()
        {
            OrgLicenseCheck.Application licenseCheck = new OrgLicenseCheck.ApplicationClass();
            string appPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // The cast with as yields null if the database object is not of the license
            // component's database type.
            OrgDbServer31.Database checkDb = _database as OrgDbServer31.Database;

            if (licenseCheck.Login(ref _product, ref appPath, ref _companyName, ref checkDb))
                this.Title = "braraVio Translation - " + _database.Title + " - registered for " + _companyName;
            else
                TurnAppInDemoMode();
        }

        /// <summary>
        /// Same call pattern as CheckLicense, but through UpdateLicense. A success leaves demo mode
        /// if it was on; a failure changes nothing.
        /// </summary>
        private void UpdateLicense()
        {
            OrgLicenseCheck.Application licenseCheck = new OrgLicenseCheck.ApplicationClass();
            string appPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            OrgDbServer31.Database checkDb = _database as OrgDbServer31.Database;

            if (licenseCheck.UpdateLicense(ref _product, ref appPath, ref _companyName, ref checkDb))
            {
                this.Title = "braraVio Translation - " + _database.Title + " - registered for " + _companyName;
                if (DemoMode)
                    TurnAppInNormalMode();
            }
        }

        /// <summary>
        /// Besides setting the flag, which disables commands through their CanExecute handlers,
        /// this disables the selection boxes and the editing panes. The object tree and the menus
        /// stay enabled.
        /// </summary>
        private void TurnAppInDemoMode()
        {
            this.Title = "braraVio Translation [DEMO MODE] - " + _database.Title;
            DemoMode = true;

            this.addOn.IsEnabled = false;
            this.primaryCultureComboBox.IsEnabled = false;
            this.secondaryCultureComboBox.IsEnabled = false;
            this.GridTranslations.IsEnabled = false;
            this.TranslationGridFilter.IsEnabled = false;
            this.TreeDetails.IsEnabled = false;
        }

        /// <summary>
        /// Reverse of TurnAppInDemoMode. The commands follow the flag the next time WPF queries
        /// CanExecute.
        /// </summary>
        private void TurnAppInNormalMode()
        {
            DemoMode = false;
            this.addOn.IsEnabled = true;
            this.primaryCultureComboBox.IsEnabled = true;
            this.secondaryCultureComboBox.IsEnabled = true;
            this.GridTranslations.IsEnabled = true;
            this.TranslationGridFilter.IsEnabled = true;
            this.TreeDetails.IsEnabled = true;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the add-on as stored in records, where the OFFICE entry is an empty string.
        /// </summary>
        public string AddOn
        {
            get
            {
                return _addOn;
            }
            set
            {
                // Values are checked with the empty string mapped to OFFICE. With the list [SALES,
                // HR], an empty value becomes SALES, OFFICE passes even though it is not listed
                // and is stored as empty, and CRM throws. With the list [OFFICE, HR], an empty
                // value is kept and the box shows OFFICE.
                if (!_addOnList.Contains(value == "" ? "OFFICE" : value))
                {
                    if (value == "" && _addOnList.Count > 0)
                        value = _addOnList[0];
                    else if (value != "" && value != "OFFICE")
                        throw new ApplicationException("The addon " + value + " is not in the list of current addons.");
                }
                _addOn = (value == "OFFICE") ? "" : value;
                // Changing the selection raises addOn_SelectionChanged, which runs this setter
                // again with the same name and rebuilds the object tree. Assigning the item that
                // is already selected raises no event.
                addOn.SelectedItem = (value == "") ? "OFFICE" : value;
                // Notify child controls
                TreeDetails.AddOn = _addOn;
                CultureInfo defaultLanguage = _dbRepository.GetDefaultLanguage(_addOn);
            }
        }

        /// <summary>
        /// Source culture
        /// </summary>
        public CultureInfo PrimaryCulture
        {
            // Reads the selection directly, so it is null before the box exists or while nothing
            // is selected.
            get
            {
                if (primaryCultureComboBox == null)
                    return null;

                return primaryCultureComboBox.SelectedItem as CultureInfo;
            }
            set
            {
                // Only cultures in _currentCultures are accepted. List.Contains uses CultureInfo
                // equality, so a separate instance with the same name as a listed culture passes.
                // The grid receives the culture as well, so its source column follows.
                if (value == null)
                    throw new ArgumentNullException("value", "value is null.");
                if (!_currentCultures.Contains(value))
                    throw new ApplicationException("The culture '" + value.EnglishName + "' is not in the list of current cultures.");

                primaryCultureComboBox.SelectedItem = value;
                GridTranslations.PrimaryCulture = value;
            }
        }

        /// <summary>
        /// Target culture
        /// </summary>
        public CultureInfo SecondaryCulture
        {
            get
            {
                if(secondaryCultureComboBox == null)
                    return null;

                return secondaryCultureComboBox.SelectedItem as CultureInfo;
            }
            set
            {
                // Same rules as PrimaryCulture, applied to the target column of the grid.
                if (value == null)
                    throw new ArgumentNullException("value", "value is null.");
                if (!_currentCultures.Contains(value))
                    throw new ApplicationException("The culture '" + value.EnglishName + "' is not in the list of current cultures.");

                secondaryCultureComboBox.SelectedItem = value;
                GridTranslations.SecondaryCulture = value;
            }
        }

        /// <summary>
        /// Reads come from the translations grid and writes go to the details tree. The grid's
        /// collection is the list that lookups, duplicate searches and machine translation iterate
        /// over.
        /// </summary>
        public ObservableCollection<Core.Translation> CurrentTranslations
        {
            get
            {
                return GridTranslations.CurrentTranslations;
            }
            set
            {
                TreeDetails.CurrentTranslations = value;
            }
        }

        public bool DemoMode
        {
            get
            {
                return _demoMode;
            }
            set
            {
                _demoMode = value;
            }

        }

        /// <summary>
        /// Selected translation in the grid, or null while the grid does not exist. Setting null is
        /// ignored, so clearing the selection has to go through the grid's SelectedItem.
        /// </summary>
        private Core.Translation CurrentTranslation
        {
            get
            {
                if (GridTranslations == null) return null;
                return GridTranslations.CurrentTranslation;
            }
            set
            {
                if (value != null) GridTranslations.CurrentTranslation = value;
            }
        }

        private bool HasCurrentTranslation
        {
            get { return !(CurrentTranslation == null); }
        }

        /// <summary>
        /// Row selected in the details tree, or null before the tree exists. The edit, transform
        /// and undo handlers set it first, so later steps and the reselection use the same row.
        /// </summary>
        private TranslatedObject CurrentObject
        {
            get
            {
                if (TreeDetails == null) return null;
                return TreeDetails.CurrentObject;
            }
            set
            {
                TreeDetails.CurrentObject = value;
            }
        }

        private bool HasCurrentObject
        {
            get { return !(CurrentObject == null); }
        }

        #endregion

        #region XAML Event handlers

        /// <summary>
        /// Any change reloads the grid. If the selection becomes null, the culture listed in
        /// RemovedItems is put back. The setter then raises this event again with a real item, so
        /// the grid reloads a second time.
        /// </summary>
        private void primaryCulture_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((primaryCultureComboBox.SelectedItem as CultureInfo) == null)
                    PrimaryCulture = e.RemovedItems[0] as CultureInfo;
                else
                    PrimaryCulture = primaryCultureComboBox.SelectedItem as CultureInfo;
                RefreshTranslations();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void secondaryCulture_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((secondaryCultureComboBox.SelectedItem as CultureInfo) == null)
                {
                    // A deleted culture is not put back; the delete handler selects the new target.
                    if (!_currentCultures.Contains(e.RemovedItems[0] as CultureInfo))
                        return;
                    SecondaryCulture = e.RemovedItems[0] as CultureInfo;
                }
                else
                    SecondaryCulture = secondaryCultureComboBox.SelectedItem as CultureInfo;
                RefreshTranslations();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        /// <summary>
        /// A null selection with nothing removed is ignored. A null selection after a removal
        /// restores the removed add-on, and that restore raises this event again, whose second
        /// branch rebuilds the tree. A real selection goes through the AddOn setter before the tree
        /// is rebuilt for it.
        /// </summary>
        private void addOn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((addOn.SelectedItem as string) == null)
                {
                    if (e.RemovedItems.Count == 0)
                        return;

                    AddOn = e.RemovedItems[0] as string;
                }
                else
                {
                    AddOn = addOn.SelectedItem as string;
                    RefreshTreeObjects();
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        /// <summary>
        /// Shutdown steps run in this order: VBA and the Word templates are saved, Word is closed
        /// and quit, and then preferences, including the dock layout and the column widths of both
        /// grids, are stored.
        /// </summary>
        private void TranslationMainWindow_Closing(object sender, CancelEventArgs e)
        {
            StartOperationWithMessage("Saving VBA ...", new NoArgsDelegate(SaveVBA));
            StartOperationWithMessage("Closing Word ...", new NoArgsDelegate(CloseWord));
            SaveUserPrefs();
            GridTranslations.SaveColumnsWidth();
            TreeDetails.SaveColumnsWidth();

        }

        /// <summary>
        /// After the window is gone, the data layer writes its application data and the database is
        /// closed. Both references are cleared, so nothing may use them afterwards.
        /// </summary>
        private void TranslationMainWindow_Closed(object sender, EventArgs e)
        {
            _data.WriteAppData();
            _data = null;
            _database.Close();
            _database = null;
        }

        /// <summary>
        /// Serializes the docking layout to a string for the preferences. The stream is rewound
        /// because SaveLayout leaves its position at the end.
        /// </summary>
        private string SaveLayoutAsString()
        {
            MemoryStream stream = new MemoryStream();
            this.dockingMain.SaveLayout(stream);
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader reader = new StreamReader(stream);
            return reader.ReadToEnd();
        }
        /// <summary>
        /// Counterpart of SaveLayoutAsString: the text is encoded as UTF-8 and fed back to the
        /// docking control.
        /// </summary>
        private void LoadLayoutFromString(string xml)
        {
            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                stream.Seek(0, SeekOrigin.Begin);
                dockingMain.LoadLayout(stream);
            }
        }
        #endregion

        #region XAML command bindings

        /// <summary>
        /// Asks first, then runs the batch synchronously on the UI thread between showing and
        /// hiding the overlay, and confirms at the end. Errors that occur after the log file is
        /// opened are shown inside BatchTransformation, so the completion message still appears
        /// afterwards; a log file that cannot be created hides the overlay and shows the error.
        /// </summary>
        private void BatchTransformation_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (MessageBox.Show("Start batch transformation?", "Batch transformation", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                ShowProgressIndicator("Batch transformation is running...");
                try
                {
                    BatchTransformation();
                }
                catch (Exception exc)
                {
                    HideProgressIndicator();
                    ErrorWindow.ShowErrorWindow(exc);
                    return;
                }
                HideProgressIndicator();
                MessageBox.Show("Batch transformation is completed!", "Batch transformation", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void BatchTransformation_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// The dialog receives the existing cultures. A chosen culture is stored, the lists are
        /// reloaded so the setter's membership check passes, and the new culture becomes the
        /// target.
        /// </summary>
        private void AddLanguage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                CultureWindow newCultureWindow = new CultureWindow(_currentCultures);
                Window parentWindow = Window.GetWindow(this);
                newCultureWindow.Owner = parentWindow;
                newCultureWindow.ShowDialog();

                if (newCultureWindow.NewCulture != null)
                {
                    _dbRepository.AddCulture(newCultureWindow.NewCulture);
                    RefreshCulturesList();
                    SecondaryCulture = newCultureWindow.NewCulture;
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void AddLanguage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// After confirmation (default answer No), deletes the target culture together with its
        /// translations, reloads the list and makes the first remaining culture the new target.
        /// </summary>
        private void DeleteLanguage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("Are you sure you want to delete " + SecondaryCulture.EnglishName + " translations and language?", "Delete language", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No)== MessageBoxResult.Yes) 
                {
                    _dbRepository.DeleteCulture(SecondaryCulture);
                    RefreshCulturesList();
                    SecondaryCulture = _currentCultures[0];
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        /// <summary>
        /// CanExecute stays false unless at least two cultures exist, so a culture always remains
        /// to become the new target.
        /// </summary>
        private void DeleteLanguage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_currentCultures.Count > 1)
                e.CanExecute = !DemoMode;
        }

        private void RefreshTranslations_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RefreshTranslations();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        /// <summary>
        /// Enabled only when the translation table exists and demo mode is off. This queries the
        /// repository each time WPF re-evaluates the command.
        /// </summary>
        private void RefreshTranslations_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_dbRepository.HasTranslationTable())
                e.CanExecute = !DemoMode;
        }

        private void RefreshTreeViewObjects_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                RefreshTreeObjects();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void RefreshTreeViewObjects_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// Unhides all four panes at once; the CanExecute handler below enables this only while at
        /// least one of them is hidden.
        /// </summary>
        private void ShowClosedPanes_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                this.paneObjectView.IsHidden = false;
                this.paneObjectDetails.IsHidden = false;
                this.paneTranslations.IsHidden = false;
                this.paneTranslationGridFilter.IsHidden = false;
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void ShowClosedPanes_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (paneObjectView.IsHidden || paneObjectDetails.IsHidden || paneTranslations.IsHidden || paneTranslationGridFilter.IsHidden)
            { e.CanExecute = true; }
            
        }

        private void ResetPanePositions_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Applies the layout captured by LoadUserPrefs before the saved layout was loaded,
                // which is the layout defined in the window markup, and also stores it as the
                // current layout.
                UserPreferences up = new UserPreferences();
                up.DockLayoutPosition = up.DockLayoutRestore;
                up.Save();
                string stringLayout = up.DockLayoutPosition;
                if (!string.IsNullOrEmpty(stringLayout))
                    this.LoadLayoutFromString(stringLayout);
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void ResetPanePositions_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void AppInfo_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                AboutWindow aw = new AboutWindow();
                aw.ShowDialog();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void RemoveDuplicates_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// Runs the duplicate search under the overlay. If it throws, the error is shown and the
        /// object tree is rebuilt.
        /// </summary>
        private void RemoveDuplicates_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                StartOperationWithMessage("Searching and removing duplicates...", new NoArgsDelegate(RemoveDuplicates));
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
                RefreshTreeObjects();
            }
        }

        private void DeleteTranslation_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (HasCurrentTranslation)
                e.CanExecute = !DemoMode;
                     
        }

        /// <summary>
        /// After confirmation (default answer No), the record is deleted from the table and removed
        /// from the grid's collection, and the status bar count is updated. Objects whose
        /// expressions use this identifier are not changed here.
        /// </summary>
        private void DeleteTranslation_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("Do you really want to remove this translation? It could be used in some objects and as a result of the removing these objects would lost their translations.",
                    "Delete translation?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    _dbRepository.Delete(CurrentTranslation);
                    CurrentTranslations.Remove(CurrentTranslation);
                    UpdateStatusBar();
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
            
        }

        private void SaveVBA_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// The same save that runs on closing, offered as a command.
        /// </summary>
        private void SaveVBA_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                StartOperationWithMessage("Saving VBA ...", new NoArgsDelegate(SaveVBA));
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void AppInfo_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CloseApplication_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void CloseApplication_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
           e.CanExecute = true;
        }

        /// <summary>
        /// Show is non-modal, so the main window stays usable while the dictionary is open.
        /// </summary>
        private void OpenDictionary_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DictionaryWindow dw = new DictionaryWindow();
                dw.Show();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void OpenDictionary_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        private void ShowIgnoreList_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The ignore-list window receives the repository and the add-on that is current
                // when it opens.
                IgnoreListWindow ignoreListWindow = new IgnoreListWindow(_dbRepository, AddOn);
               
                ignoreListWindow.Show();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void ShowIgnoreList_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// Confirms with the source and target names, then runs TranslateAll under the overlay.
        /// </summary>
        private void TranslateAll_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                if (MessageBox.Show("Translate all records from " + PrimaryCulture.EnglishName + " to " + SecondaryCulture.EnglishName + "?", "braraVio Translation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    StartOperationWithMessage("Translating all records ...", new NoArgsDelegate(TranslateAll));
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void TranslateAll_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }

        /// <summary>
        /// The dialog receives the cultures and the add-on's current default. The repository is
        /// written only when the dialog reports that the choice should be saved.
        /// </summary>
        private void DefaultLanguage_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                DefaultLanguage dl = new DefaultLanguage(_currentCultures, _dbRepository.GetDefaultLanguage(AddOn), AddOn);
                Window parentWindow = Window.GetWindow(this);
                dl.Owner = parentWindow;
                dl.ShowDialog();
                if (dl.SaveDefaultLanguage)
                {
                    _dbRepository.SetDefaultLanguage(AddOn, dl.DefaultCulture);
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void DefaultLanguage_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !DemoMode;
        }
        private void LicenseUpdate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                UpdateLicense();
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void LicenseUpdate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion

        #region Helper methods
        /// <summary>
        /// Shows the record count from the repository. It is called after each change to the table
        /// made in this window.
        /// </summary>
        private void UpdateStatusBar()
        {
            this.sbTranslationCount.Text = "Translation count: " + _dbRepository.Count();
        }

        /// <summary>
        /// Collects window geometry, the visible translation columns, the dock layout, both
        /// cultures and the add-on into one preferences object and saves it; LoadUserPrefs reads
        /// the same fields back.
        /// </summary>
        private void SaveUserPrefs()
        {
            // Save window size and position, columns configuration
            UserPreferences userPrefs = new UserPreferences
            {
                WindowHeight = Height,
                WindowWidth = Width,
                WindowTop = this.Top,
                WindowLeft = this.Left,
                WindowState = this.WindowState,
                TranslationColumnsToDisplay = TranslationGridFilter.SavePreferences(),
                DockLayoutPosition = this.SaveLayoutAsString(),
                PrimaryCulture = PrimaryCulture,
                SecondaryCulture = SecondaryCulture,
                AddOn = AddOn
            };

            userPrefs.Save();
        }

        /// <summary>
        /// Applies the saved preferences in an order where each step relies on the one before it.
        /// </summary>
        private void LoadUserPrefs()
        {
            // Load window size and position, columns configuration        
            UserPreferences userPrefs = new UserPreferences();

            Height = userPrefs.WindowHeight;
            Width = userPrefs.WindowWidth;
            Top = userPrefs.WindowTop;
            Left = userPrefs.WindowLeft;
            WindowState = userPrefs.WindowState;

            TranslationGridFilter.LoadPreferences(userPrefs.TranslationColumnsToDisplay);

            // A saved source culture that the table lacks is added to it, so the PrimaryCulture
            // setter's check passes once the list has been reloaded.
            if (!_currentCultures.Contains(userPrefs.PrimaryCulture))
            {
                _dbRepository.AddCulture(userPrefs.PrimaryCulture);
                RefreshCulturesList();
            }
            PrimaryCulture = userPrefs.PrimaryCulture;
            // A saved target culture that the table lacks is not added; the target falls back to
            // the source culture instead. For example, with saved source German and a saved target
            // that is not in the table, both boxes show German.
            if (!_currentCultures.Contains(userPrefs.SecondaryCulture))
            {
                SecondaryCulture = userPrefs.PrimaryCulture;
            }
            else
                SecondaryCulture = userPrefs.SecondaryCulture;

            // Captured before the saved layout is applied, so DockLayoutRestore holds the markup's
            // layout, which ResetPanePositions later applies again.
            userPrefs.DockLayoutRestore = this.SaveLayoutAsString();
            userPrefs.Save();

            string stringLayout = userPrefs.DockLayoutPosition;
            if (!string.IsNullOrEmpty(stringLayout))
                this.LoadLayoutFromString(stringLayout);

            // The saved add-on is used only if it is still listed, with the empty value checked as
            // OFFICE. Otherwise the empty value lets the setter choose OFFICE or the first listed
            // add-on.
            if (_addOnList.Contains(userPrefs.AddOn == "" ? "OFFICE" : userPrefs.AddOn))
                AddOn = userPrefs.AddOn;
            else
                AddOn = "";
        }

        /// <summary>
        /// Saves the project VBA first, then the Word templates. The closing handler and the Save
        /// VBA command both run this under the overlay.
        /// </summary>
        private void SaveVBA()
        {
            SaveOrgDataVba();
            SaveWordFiles();
        }

        private void SaveOrgDataVba()
        {
            // Saves only when a component of the first project reports unsaved changes. Errors are
            // shown and not rethrown, so SaveWordFiles still runs afterwards.
            try
            {

                if (_data != null)
                    if (VbaIsUnsaved())
                        _data.SaveVba();
            }
            catch (Exception Ex)
            {
                ErrorWindow.ShowErrorWindow(Ex);
            }
        }

        private bool VbaIsUnsaved()
        {
            foreach (VBComponent c in ((BRADAVAN.Apc)_data.ApcObject).Projects[1].VBProject.VBComponents) // Just one project to reduce the amount of iterations
            {
                // The first component that is not marked as saved ends the search with true.
                if (!c.Saved)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Each unsaved template is saved in place under its own folder and file name; templates
        /// that are already saved are skipped.
        /// </summary>
        private void SaveWordFiles()
        {
            Microsoft.Office.Interop.Word.Application wordApp = null;
            object saveChanges = true;
            object missing = Type.Missing;
            foreach (Document doc in _wordMacroTemplateList)
            {
                if (wordApp == null)
                    wordApp = doc.Application;
                // The full name is the folder and the file name joined by a backslash.
                object filename = doc.Path + @"\" + doc.Name;
                if (!doc.Saved)
                    doc.SaveAs(ref filename, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
            }

        }

        /// <summary>
        /// Closes every template, saving its changes, then quits the Word instance taken from the
        /// first document. The COM reference is released and a full collection with finalizers is
        /// forced so this program no longer holds the Word process. With no templates, nothing
        /// happens.
        /// </summary>
        private void CloseWord()
        {
            try
            {
                Microsoft.Office.Interop.Word.Application wordApp = null;
                object saveChanges = true;
                object missing = Type.Missing;
                foreach (Document doc in _wordMacroTemplateList)
                {
                    if (wordApp == null)
                        wordApp = doc.Application;
                    doc.Close(ref saveChanges, ref missing, ref missing);
                }
                if (wordApp != null)
                {
                    wordApp.Quit(ref saveChanges, ref missing, ref missing);
                    while (Marshal.IsComObject(wordApp) && Marshal.FinalReleaseComObject(wordApp) != 0){}
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        /// <summary>
        /// Transform or Clone...
        /// </summary>
        /// <param name="sender">The control raising the event.</param>
        /// <param name="e"></param>
        /// <param name="transformingPrq1">true if transforming the first parser request of the translated object, false if transforming the second parserRequest.</param>
        private void BeginTransformClone(object sender, ExecutedRoutedEventArgs e, bool transformingPrq1, bool clone)
        {
            TranslatedObject treeObject;

            try
            {
                Button button = e.OriginalSource as Button;
                treeObject = button.DataContext as TranslatedObject;
                CurrentObject = treeObject;

                // VbaControl and VbaForm rows are translated through their tag rather than an
                // expression, in the same way for both buttons.
                if (treeObject is VbaControl || treeObject is VbaForm)
                {
                    TranslateVbaObject(treeObject, clone);
                    return;
                }

                // The type remaps choose the slot in ReplaceParserRequest. A form control's
                // first expression goes to ParserRequest, a table's second expression to the
                // item name property, and a form control's second expression to the tooltip.
                // The remapped type is only passed on; the object keeps the type the tree set.
                ObjectType objType = treeObject.TranslatedObjType;
                if (transformingPrq1)
                {
                    if (objType == ObjectType.FormControl)
                        objType = ObjectType.FormControl_Expression;

                    // The returned request replaces the row's expression. On failure the
                    // expression that was passed in comes back, so the row keeps its old value.
                    treeObject.Prq1 = TransformObjectExpression(treeObject.Prq1, treeObject.Identifier, objType, treeObject.TranslatedObj, clone);
                }
                else
                {
                    if (objType == ObjectType.Table)
                        objType = ObjectType.Table_Property;
                    if (objType == ObjectType.FormControl)
                        objType = ObjectType.FormControl_ToolTip;

                    treeObject.Prq2 = TransformObjectExpression(treeObject.Prq2, treeObject.Identifier, objType, treeObject.TranslatedObj, clone);
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
        }

        private void TranslateVbaObject(TranslatedObject treeObject, bool clone)
        {
            // The identifier is the object identifier, a bar and the first eight characters of a
            // new GUID. For identifier X and a GUID starting with 3f2a9c1b, the result is
            // X|3f2a9c1b.
            string id = treeObject.Identifier + "|" + Guid.NewGuid().ToString().Substring(0, 8);
            // An existing translation is reused when its source text equals the caption and it
            // belongs either to no add-on or to the current one. The first match wins.
            Core.Translation t = CurrentTranslations.Where(p => p.PrimaryTranslation == treeObject.Caption && (p.AddOn == "" || p.AddOn == AddOn)).FirstOrDefault();
            if (t == null || clone)
            {
                // A clone copies the translation selected in the grid under the new identifier.
                // When nothing matched, or nothing is selected during a clone, a new record is
                // created with the caption as its source text.
                if (clone && CurrentTranslation != null)
                    t = _dbRepository.Duplicate(CurrentTranslation.Id, id, AddOn);
                else
                    t = AddTransformation(treeObject.Caption, id);
            }

            // The object's tag carries the translation identifier, and SaveVbaTranslation writes
            // it into the VBA module or control.
            treeObject.Tag = t.Identifier;

            SaveVbaTranslation(treeObject);

            // After the reload, the translation is found again by identifier and selected. Then
            // the details row is selected again and scrolled into view.
            RefreshTranslations();
            CurrentTranslation = CurrentTranslations.Where(p => p.Identifier == t.Identifier).FirstOrDefault();
            TreeDetails.GridViewObjectsDetails.Rebind();
            TreeDetails.GridViewObjectsDetails.SelectedItem = CurrentObject;
             TreeDetails.GridViewObjectsDetails.ScrollIntoView(CurrentObject);
        }

        /// <summary>
        /// Writes the tag into the live VBA object: a module's Tag goes through its property
        /// collection, a control's Tag is set directly. Other types are left alone.
        /// </summary>
        private void SaveVbaTranslation(TranslatedObject treeObject)
        {
            switch (treeObject.TranslatedObjType) // Only these two are directly modifiable
            {
                case ObjectType.VbaModule: // VBAModule
                    ((VBComponent)treeObject.TranslatedObj).Properties.Item("Tag").Value = treeObject.Tag;
                    break;
                case ObjectType.VbaControl: // VBAControl
                    ((Microsoft.Vbe.Interop.Forms.Control)treeObject.TranslatedObj).Tag = treeObject.Tag;
                    break;
            }
        }


        /// <summary>
        /// Turns an expression into one that references a translation record and returns it; the
        /// caller stores it on the row. Transform returns the source text to translate and outputs
        /// the rewritten request built around the identifier it was given.
        /// </summary>
        private ParserRequest TransformObjectExpression(ParserRequest prqToTransform, string currentObjIdentifier, ObjectType objType, object treeTranslatedObj, bool clone)
        {

            try
            {
                Transformation t = new Transformation(_database);
                // A fresh identifier: the object identifier, a bar and eight GUID characters,
                // which keeps the identifiers of repeated transforms of the same object apart.
                string id = currentObjIdentifier + "|" + Guid.NewGuid().ToString().Substring(0, 8);
                ParserRequest transformedPrq;
                string translationExpression = t.Transform(prqToTransform, id, out transformedPrq, clone);

                // If there is nothing to translate and no clone was requested, the expression is
                // returned unchanged and nothing is stored.
                if (string.IsNullOrEmpty(translationExpression) && !clone)
                    return prqToTransform;

                Core.Translation translation = null;

                if (!string.IsNullOrEmpty(translationExpression))
                {
                    // The lookup prefers a record with the same source text that is shared (no
                    // add-on) or belongs to the current add-on. If none exists, a record with that
                    // text from any add-on is taken and handled below.
                    translation = CurrentTranslations.Where(p => p.PrimaryTranslation == translationExpression && (String.IsNullOrEmpty(p.AddOn) || p.AddOn == AddOn)).FirstOrDefault();
                    if (translation == null)
                        translation = CurrentTranslations.Where(p => p.PrimaryTranslation == translationExpression).FirstOrDefault();
                }

                // With no match, or on a clone request, a clone copies the selected translation
                // and otherwise a new record is created. Both use the fresh identifier that the
                // first Transform already wrote into transformedPrq. The grid is reloaded so the
                // new record can be selected.
                if (translation == null || clone)
                {
                    if (clone && CurrentTranslation != null)
                    {
                        translation = _dbRepository.Duplicate(CurrentTranslation.Id, id, AddOn);
                        RefreshTranslations();
                    }
                    else
                    {

                        translation = AddTransformation(translationExpression, id);
                        RefreshTranslations();
                    }
                }
                else if (!String.IsNullOrEmpty(translation.AddOn) && translation.AddOn != AddOn)
                {
                    translation = _dbRepository.Duplicate(translation.Id, id, AddOn);
                    RefreshTranslations();
                }
                else
                    t.Transform(prqToTransform, translation.Identifier, out transformedPrq, clone);


                // When an existing record was reused, Transform ran again with that record's
                // identifier, so transformedPrq references it and not the unused fresh identifier.
                // The result is written into the object slot that objType selects.
                ReplaceParserRequest(transformedPrq, objType, treeTranslatedObj);

                // Selects the translation again by identifier in the grid's collection, which the
                // reloads above may have replaced.
                if (translation != null && CurrentTranslations != null)
                {
                    CurrentTranslation = CurrentTranslations.Where(c => c.Identifier == translation.Identifier).FirstOrDefault();
                }
                TreeDetails.GridViewObjectsDetails.Rebind();
                TreeDetails.GridViewObjectsDetails.SelectedItem = CurrentObject;
                CurrentTranslation = CurrentTranslations.Where(c => c.Identifier == translation.Identifier).FirstOrDefault();
                // Errors while scrolling are ignored, since the new expression is already stored
                // at this point.
                try{
                    TreeDetails.GridViewObjectsDetails.ScrollIntoView(CurrentObject);
                }
                catch{}


                return transformedPrq;
            }
            catch (Exception exc)
            {
                // On failure the error is shown and the expression that was passed in is returned,
                // so the caller keeps the old value.
                ErrorWindow.ShowErrorWindow(exc);
                treeTranslatedObj = null;
                return prqToTransform;
            }

        }

        /// <summary>
        /// Writes a parser request into the slot of the object that objType selects. Most kinds
        /// take it as TitlePrq or a similar property. Database properties and the table item name
        /// are stored as text properties named with a Prq suffix, created when absent. Types
        /// without a case, such as VBA objects, are left untouched, and errors are shown rather
        /// than thrown.
        /// </summary>
        private void ReplaceParserRequest(ParserRequest prq, ObjectType objType, object treeTranslatedObj)
        {

            try
            {
                switch (objType)
                {
                    case ObjectType.Database: // Database
                        (treeTranslatedObj as Database).TitlePrq = prq; // command = , title, title column description
                        break;

                    case ObjectType.DbProperty: // DatabaseProperty
                        // For a database property named Caption, the expression text is stored in
                        // the property CaptionPrq.
                        if (_database.Properties.IsItem(((Property)treeTranslatedObj).Name + "Prq"))
                            _database.Properties[((Property)treeTranslatedObj).Name + "Prq"].Value = prq.Expression;
                        else
                            _database.Properties.Create(((Property)treeTranslatedObj).Name + "Prq", prq.Expression);
                        break;

                    case ObjectType.Tenant: // Tenant DisplayExpr
                        (treeTranslatedObj as Tenant).TitlePrq = prq; // command = , title, title column description, Globsetting
                        break;

                    case ObjectType.Table: // Table
                        (treeTranslatedObj as Table).TitlePrq = prq; // command = , title, title column description
                        break;

                    case ObjectType.Table_Property: // TableProperty
                        if ((treeTranslatedObj as Table).Properties.IsItem("ItemNamePrq"))
                            (treeTranslatedObj as Table).Properties["ItemNamePrq"].Value = prq.Expression;
                        else
                            (treeTranslatedObj as Table).Properties.Create("ItemNamePrq", prq.Expression);
                        break;

                    case ObjectType.Field: // Field
                        (treeTranslatedObj as Field).SaveCheckErrorMessagePrq = prq; // command = , fieldcheck only
                        break;

                    case ObjectType.Index: // Index
                        (treeTranslatedObj as Index).TitlePrq = prq; // command = , title
                        break;

                    case ObjectType.UserMark: // UserMarks
                        (treeTranslatedObj as UserMark).TitlePrq = prq;   // command = , title
                        break;

                    case ObjectType.UserMarkExpression: // UserMarkExpression
                        (treeTranslatedObj as UserMarkExpression).TitlePrq = prq;   // command = , title
                        break;

                    case ObjectType.SumExpression:
                        (treeTranslatedObj as SumExpression).TitlePrq = prq;   // command = , title
                        break;


                    case ObjectType.WorkspaceGroup: // WorkspaceGroup
                        (treeTranslatedObj as WorkspaceGroup).TitlePrq = prq;   // command = , title, title column description
                        break;

                    case ObjectType.Workspace: // Workspace
                        (treeTranslatedObj as Workspace).TitlePrq = prq;   // command = , title, title column description
                        break;

                    case ObjectType.FormControl_Expression: // FormControlParserRequest
                        (treeTranslatedObj as FormControl).ParserRequest = prq;   // command = , title
                        break;

                    case ObjectType.FormControl_ToolTip: // FormControlToolTip
                        (treeTranslatedObj as FormControl).ToolTipParserRequest = prq;   // command = , title
                        break;

                    case ObjectType.SubForm: // SubForm
                        (treeTranslatedObj as SubForm).TitlePrq = prq;   // command = , title
                        break;

                    case ObjectType.ListColumn: // List column
                        (treeTranslatedObj as ListColumn).TitlePrq = prq;
                        break;
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }

        }

        /// <summary>
        /// Creates and stores a new record with the given identifier, the current add-on and both
        /// cultures. Every culture in _currentCultures gets an empty text, then the source text is
        /// set. The record is returned already inserted.
        /// </summary>
        private Core.Translation AddTransformation(string translationExpression, string identifier)
        {
            // Add transformed expression to table TRANSLATIONS
            Core.Translation t = new Core.Translation();
            t.Identifier = identifier;
            t.AddOn = AddOn;
            t.PrimaryCulture = PrimaryCulture;
            t.SecondaryCulture = SecondaryCulture;
            foreach (CultureInfo culture in _currentCultures)
            {
                t.Translations.Add(culture, "");
            }

            t.PrimaryTranslation = translationExpression;

            InsertUpdateTranslation(t);

            return t;
        }

        /// <summary>
        /// Batch counterpart of TransformObjectExpression, without add-on preference, clones or
        /// dialogs. It returns the rewritten request, or null when the request is not transformable
        /// or the transform produced no text or no request. Callers keep the old expression on
        /// null.
        /// </summary>
        private ParserRequest CreateAddTransformation(ParserRequest prqToTransform, string identifier, ObservableCollection<Core.Translation> translationList, StreamWriter log)
        {
            try
            {
                if (!Transformable(prqToTransform)) return null;
                Transformation t = new Transformation(_database);
                ParserRequest transformedPrq;
                string id = identifier + "|" + Guid.NewGuid().ToString().Substring(0, 8);
                string translationExpression = t.Transform(prqToTransform, id, out transformedPrq, false);
                if (!string.IsNullOrEmpty(translationExpression) && transformedPrq != null) // Only if no errors could be detected during transformation
                {
                    // Records are matched by source text alone, across all add-ons, so each text
                    // yields one record per run. When a match exists, the request is rewritten
                    // against its identifier.
                    Core.Translation translation = translationList.Where(p => p.PrimaryTranslation == translationExpression).FirstOrDefault();
                    if (translation == null)
                        translation = AddTransformation(translationExpression, id);
                    else
                        t.Transform(prqToTransform, translation.Identifier, out transformedPrq, false);
                    // Log line format: the identifier, the old expression, an arrow, the new
                    // expression and the source text in brackets, for example TBL.Customer: <old>
                    // -> <new> [Customer].
                    log.WriteLine(identifier + ": " + prqToTransform.Expression.ToString() + " -> " + transformedPrq.Expression.ToString()+ " [" + translationExpression + "]");
                    // A new record is added to the list the run searches, so later objects with
                    // the same text reuse it.
                    if (!translationList.Contains(translation))
                        translationList.Add(translation);
                    return transformedPrq;
                }
                return null;

            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// Creates the log of one batch run beside the database file, in a subfolder of Logs that
        /// is created when absent. Colons and slashes in the current date and time are replaced by
        /// dots for the file name, so a time of 10:15:30 appears as 10.15.30. CreateNew requires
        /// that no file of that name exists yet.
        /// </summary>
        private StreamWriter BatchTransformationLogFile()
        {
            try
            {
                // Generate a log file
                string currentDT = System.DateTime.Now.ToString();
                currentDT = currentDT.Replace(":", ".");
                currentDT = currentDT.Replace("/", ".");
                // Folder of the database file: everything before the last backslash of its path.
                string dbpath = _database.FileName.Substring(0, _database.FileName.LastIndexOf('\\'));
                string filepath = dbpath + @"\Logs\orgTranslation\BatchLog_" + currentDT + ".txt";
                if (!Directory.Exists(dbpath + "\\Logs")) // If directory /Logs doesn't exists create it
                    Directory.CreateDirectory(dbpath + @"\Logs");
                if (!Directory.Exists(dbpath + @"\Logs\orgTranslation")) // if directory /Logs/orgTranslation doesn't exists create it
                    Directory.CreateDirectory(dbpath + @"\Logs\orgTranslation");
                FileStream fo = File.Open(filepath, FileMode.CreateNew, FileAccess.Write); // Open the filestream
                StreamWriter log = new StreamWriter(fo, Encoding.UTF8); // Initialize the stream
                // Write file header
                log.WriteLine("Batch transformation for AddOn \"" + AddOn + "\" to " + PrimaryCulture.EnglishName + " language:");
                log.WriteLine();

                return log;
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// Converts every eligible caption, title and message of the current add-on into
        /// translation references, in a fixed order. First come tenants, then tables with their
        /// item names, field messages, indexes, user mark expressions, user marks and sum
        /// expressions. Then come workspace groups, workspaces, table layouts with their controls
        /// and list columns, and finally VBA. An object is rewritten only when
        /// CreateAddTransformation returns a new request.
        /// </summary>
        private void BatchTransformation()
        {
            // The log is opened outside the try, so a failure here reaches the caller. Once the
            // log is open, it is closed and the views are reloaded even after an error.
            StreamWriter log = BatchTransformationLogFile();
            try
            {
                ParserRequest prqToTransform, transformedPrq;
                // The grid's collection serves as the lookup list, so records found or created
                // during the run are shared by all later objects.
                ObservableCollection<Core.Translation> translationList = CurrentTranslations;
                ShowProgressIndicator("Batch Transformation: Tenants"); //
                foreach (Tenant tenant in _database.Tenants)
                {
                    if (braraVio.Translation.Core.Tools.BelongToAddOn(tenant.Name, AddOn, _addOnList, false, true))
                    {
                        // Without a stored request, the plain title is wrapped in quotes to form a
                        // string literal. A title Main becomes the expression "Main", which
                        // Transformable accepts.
                        prqToTransform = tenant.TitlePrq ?? _database.Parser.CreateRequest('"' + tenant.Title + '"');
                        transformedPrq = CreateAddTransformation(prqToTransform, "TENANT." + tenant.Name, translationList, log);
                        if (transformedPrq != null)
                        {
                            tenant.TitlePrq = transformedPrq; // command = , title, title column description
                            transformedPrq = null;
                        }
                    }
                }

                ShowProgressIndicator("Batch Transformation: Tables"); //
                foreach (Table table in _database.Tables)
                {
                    // The table's own membership result is kept as allowNoPrefix. Fields and
                    // indexes pass it to BelongToAddOn, and user mark expressions, user marks and
                    // sum expressions depend on it alone. Fields and indexes are checked even when
                    // the table itself does not belong.
                    bool allowNoPrefix = braraVio.Translation.Core.Tools.BelongToAddOn(table.Name, AddOn, _addOnList, false, true);
                    if (allowNoPrefix)
                    {
                        prqToTransform = table.TitlePrq ?? _database.Parser.CreateRequest('"' + table.Title + '"');
                        transformedPrq = CreateAddTransformation(prqToTransform, "TBL." + table.Name, translationList, log);
                        if (transformedPrq != null)
                        {
                            table.TitlePrq = transformedPrq; // command = , title, title column description
                            transformedPrq = null;
                        }
                        
                        // The item name is transformed only when ItemNamePrq is absent or empty.
                        // The plain ItemName text is wrapped in quotes, and the result is stored
                        // as text in ItemNamePrq.
                        bool isItemNamePrq = true;
                        string itemNameStr = null;
                        if (table.Properties.IsItem("ItemNamePrq"))
                        {
                            if (!String.IsNullOrEmpty(table.Properties["ItemNamePrq"].Value.ToString()))
                                isItemNamePrq = false;
                        }
                        if (isItemNamePrq)
                        {
                            if (table.Properties.IsItem("ItemName"))
                                itemNameStr = table.Properties["ItemName"].Value.ToString();
                            if (!String.IsNullOrEmpty(itemNameStr))
                            {
                                prqToTransform = _database.Parser.CreateRequest('"' + itemNameStr + '"');
                                transformedPrq = CreateAddTransformation(prqToTransform, "TBL." + table.Name, translationList, log);

                                if (transformedPrq != null)
                                {
                                    if (table.Properties.IsItem("ItemNamePrq"))
                                        table.Properties["ItemNamePrq"].Value = transformedPrq.Expression;
                                    else
                                       table.Properties.Create("ItemNamePrq", transformedPrq.Expression);
                                }
                            }
                        }
                    }


                    foreach (Field fld in table.Fields)
                    {
                        // For a field, only its save-check error message is handled, and only when
                        // it already holds a string literal; there is no fallback text.
                        if (braraVio.Translation.Core.Tools.BelongToAddOn(fld.Name, AddOn, _addOnList, allowNoPrefix, false) && Transformable(fld.SaveCheckErrorMessagePrq))
                        {
                            transformedPrq = CreateAddTransformation(fld.SaveCheckErrorMessagePrq, "FLD." + table.Name + "." + fld.Name, translationList, log);
                            if (transformedPrq != null)
                            {
                                fld.SaveCheckErrorMessagePrq = transformedPrq; // command = , fieldcheck only
                                transformedPrq = null;
                            }
                        }
                    }

                    foreach (Index index in table.Indexes)
                    {
                        if (braraVio.Translation.Core.Tools.BelongToAddOn(index.Name, AddOn, _addOnList, allowNoPrefix, false))
                        {
                            prqToTransform = index.TitlePrq ?? _database.Parser.CreateRequest('"' + index.Title + '"');
                            transformedPrq = CreateAddTransformation(prqToTransform, "IDX." + table.Name + "." + index.Name, translationList, log);
                            if (transformedPrq != null)
                            {
                                index.TitlePrq = transformedPrq; // command = , title
                                transformedPrq = null;
                            }
                        }
                    }

                    foreach (UserMarkExpression userMarkExpr in table.UserMarkExpressions)
                    {
                        if (allowNoPrefix)
                        {
                            prqToTransform = userMarkExpr.TitlePrq ?? _database.Parser.CreateRequest('"' + userMarkExpr.Title + '"');
                            // User marks, user mark expressions and sum expressions are identified
                            // by their item index, for example USRMRK.<table>.3.
                            transformedPrq = CreateAddTransformation(prqToTransform, "USRMRKEXPR." + table.Name + "." + userMarkExpr.ItemIndex.ToString(), translationList, log);
                            if (transformedPrq != null)
                            {
                                userMarkExpr.TitlePrq = transformedPrq; // command = , title
                                transformedPrq = null;
                            }
                        }
                    }

                    foreach (UserMark userMark in table.UserMarks)
                    {
                        if (allowNoPrefix)
                        {
                            prqToTransform = userMark.TitlePrq ?? _database.Parser.CreateRequest('"' + userMark.Title + '"');
                            transformedPrq = CreateAddTransformation(prqToTransform, "USRMRK." + table.Name + "." + userMark.ItemIndex.ToString(), translationList, log);
                            if (transformedPrq != null)
                            {
                                userMark.TitlePrq = transformedPrq; // command = , title
                                transformedPrq = null;
                            }
                        }
                    }

                    foreach (SumExpression sumExpr in table.SumExpressions)
                    {
                        if (allowNoPrefix)
                        {
                            prqToTransform = sumExpr.TitlePrq ?? _database.Parser.CreateRequest('"' + sumExpr.Title + '"');
                            transformedPrq = CreateAddTransformation(prqToTransform, "SUMEXPR." + table.Name + "." + sumExpr.ItemIndex.ToString(), translationList, log);
                            if (transformedPrq != null)
                            {
                                sumExpr.TitlePrq = transformedPrq; // command = , title
                                transformedPrq = null;
                            }
                        }
                    }
                }
                ShowProgressIndicator("Batch Transformation: Workspace Groups");
                // Workspace groups, workspaces and table layouts come from the data layer rather
                // than from the database.
                foreach (WorkspaceGroup wg in _data.WorkspaceGroups)
                {
                    if (braraVio.Translation.Core.Tools.BelongToAddOn(wg.Name, AddOn, _addOnList, false, true))
                    {
                        prqToTransform = wg.TitlePrq ?? _database.Parser.CreateRequest('"' + wg.Title + '"');
                        transformedPrq = CreateAddTransformation(prqToTransform, "WSG." + wg.Name, translationList, log);
                        if (transformedPrq != null)
                        {
                            wg.TitlePrq = transformedPrq; // command = , title, title column description
                            transformedPrq = null;
                        }
                    }
                }

                ShowProgressIndicator("Batch Transformation: Workspaces");
                foreach (Workspace wp in _data.Workspaces)
                {
                    if (braraVio.Translation.Core.Tools.BelongToAddOn(wp.Name, AddOn, _addOnList, false, true))
                    {
                        prqToTransform = wp.TitlePrq ?? _database.Parser.CreateRequest('"' + wp.Title + '"');
                        transformedPrq = CreateAddTransformation(prqToTransform, "WS." + wp.Name, translationList, log);
                        if (transformedPrq != null)
                        {
                            wp.TitlePrq = transformedPrq; // command = , title, title column description
                            transformedPrq = null;
                        }
                    }
                }

                ShowProgressIndicator("Batch Transformation: Table Layouts");
                foreach (TableLayout tablayout in _data.TableLayouts)
                {
                    // The layout's membership result is the allowNoPrefix value for all its form
                    // controls and list columns.
                    bool allowNoPrefix = braraVio.Translation.Core.Tools.BelongToAddOn(tablayout.Name, AddOn, _addOnList, false, true);
                    BatchTransformationFormControls(tablayout.FormControls, "FC." + tablayout.Name + ".", allowNoPrefix, translationList, log);
                    foreach (ListColumn listColumn in tablayout.ListColumns)
                    {
                        // A list column without a name is checked by its title instead.
                        if (braraVio.Translation.Core.Tools.BelongToAddOn((!string.IsNullOrEmpty(listColumn.Name)) ? listColumn.Name : listColumn.Title, AddOn, _addOnList, allowNoPrefix, false))
                        {
                            prqToTransform = listColumn.TitlePrq ?? _database.Parser.CreateRequest('"' + listColumn.Title + '"');
                            transformedPrq = CreateAddTransformation(prqToTransform, "LC." + tablayout.Name + "." + listColumn.Name, translationList, log);
                            if (transformedPrq != null)
                            {
                                listColumn.TitlePrq = transformedPrq;
                                transformedPrq = null;
                            }
                        }
                    }
                }

                ShowProgressIndicator("Batch Transformation: VBA");
                try
                {
                    // The VBA of the first project is processed first, then each Word template. A
                    // COMException with the code tested in each catch is absorbed without a
                    // message and ends that stage; any other exception goes to the outer handler,
                    // which shows it.
                    BatchTransformVBAControls(((BRADAVAN.Apc)_data.Apc).Projects[1].VBProject.VBComponents, "VBA", log);
                    try
                    {
                        foreach (Document doc in _wordMacroTemplateList)
                            BatchTransformVBAControls(doc.VBProject.VBComponents as VBIDE.VBComponents, doc.Name, log);
                    }
                    catch (COMException exc)
                    {
                        if (exc.ErrorCode != -2146822220) throw;
                    }
                }
                catch (COMException exc)
                {
                    if (exc.ErrorCode != -2147417851) throw;
                }
            }
            catch (Exception exc)
            {
                ErrorWindow.ShowErrorWindow(exc);
            }
            // Runs after success or after a shown error. The log is flushed and closed, and both
            // the translation grid and the object tree are reloaded so they show the rewritten
            // expressions.
            log.Close();
            RefreshTranslations();
            RefreshTreeObjects();
        }

        /// <summary>
        /// Walks one level of form controls and recurses into the subforms of sheet controls.
        /// Identifiers are the prefix plus the control name, for example FC.L1.N1. Controls inside
        /// a subform get FC.L1.S1.Sub1. as their prefix. Errors are rethrown to
        /// BatchTransformation.
        /// </summary>
        private void BatchTransformationFormControls(FormControls formControls, string identifierPrefix, bool allowNoPrefix, ObservableCollection<Core.Translation> translationList, StreamWriter log)
        {
            try
            {
                ParserRequest transformedPrq;
                foreach (FormControl fc in formControls)
                {
                    // Sheets are always entered, even when their own name does not belong, so
                    // their subforms can still be checked one by one.
                    if (braraVio.Translation.Core.Tools.BelongToAddOn(fc.Name, AddOn, _addOnList, allowNoPrefix, false) || fc.Type == OrgDataControlTypesEnum.OrgDataSheet)
                    {
                        switch (fc.Type)
                        {
                            // Controls of these types get both their parser request, which falls
                            // back to the quoted text, and their tooltip. The tooltip has no
                            // fallback, so a null tooltip yields null and is skipped.
                            case OrgDataControlTypesEnum.OrgDataField:
                            case OrgDataControlTypesEnum.OrgDataPicture:
                            case OrgDataControlTypesEnum.OrgDataText:
                            case OrgDataControlTypesEnum.OrgDataDBCommand:
                            case OrgDataControlTypesEnum.OrgDataTabStrip:
                            case OrgDataControlTypesEnum.OrgDataMultiColumn:
                            case OrgDataControlTypesEnum.OrgDataHTMLViewer:


                                // FormControlParserRequest and FormControlToolTipParserRequest
                                ParserRequest prqToTransform = fc.ParserRequest ?? _database.Parser.CreateRequest('"' + fc.Text + '"');
                                transformedPrq = CreateAddTransformation(prqToTransform, identifierPrefix + fc.Name, translationList, log);
                                if (transformedPrq != null)
                                {
                                    fc.ParserRequest = transformedPrq;
                                    transformedPrq = null;
                                }

                                // FormControlToolTipParserRequest
                                transformedPrq = CreateAddTransformation(fc.ToolTipParserRequest, identifierPrefix + fc.Name, translationList, log);
                                if (transformedPrq != null)
                                {
                                    fc.ToolTipParserRequest = transformedPrq;
                                    transformedPrq = null;
                                }
                                break;

                            case OrgDataControlTypesEnum.OrgDataSheet:
                                // FormControlToolTipParserRequest, only for a sheet that belongs itself
                                transformedPrq = braraVio.Translation.Core.Tools.BelongToAddOn(fc.Name, AddOn, _addOnList, allowNoPrefix, false) ? CreateAddTransformation(fc.ToolTipParserRequest, identifierPrefix + fc.Name, translationList, log) : null;
                                if (transformedPrq != null)
                                {
                                    fc.ToolTipParserRequest = transformedPrq;
                                    transformedPrq = null;
                                }

                                // Only subforms that belong are transformed and descended into.
                                foreach (SubForm subForm in fc.SubForms)
                                {
                                    if (braraVio.Translation.Core.Tools.BelongToAddOn(subForm.Name, AddOn, _addOnList, allowNoPrefix, false))
                                    {
                                        // SubForm
                                        prqToTransform = subForm.TitlePrq ?? _database.Parser.CreateRequest('"' + subForm.Title + '"');
                                        transformedPrq = CreateAddTransformation(prqToTransform, identifierPrefix + fc.Name + "." + subForm.Name, translationList, log);
                                        if (transformedPrq != null)
                                        {
                                            subForm.TitlePrq = transformedPrq;   // command = , title
                                            transformedPrq = null;
                                        }
                                        // All controls inside a subform that belongs are accepted,
                                        // because allowNoPrefix is passed as true.
                                        BatchTransformationFormControls(subForm.FormControls, identifierPrefix + fc.Name + "." + subForm.Name + ".", true, translationList, log);
                                    }
                                }
                                break;
                            // Controls of this type are skipped entirely.
                            case OrgDataControlTypesEnum.OrgDataHTMLViewerOnly:
                                break;
                            // Every other control type gets only its tooltip transformed.
                            default:
                                // FormControlToolTipParserRequest
                                transformedPrq = CreateAddTransformation(fc.ToolTipParserRequest, identifierPrefix + fc.Name, translationList, log);
                                if (transformedPrq != null)
                                {
                                    fc.ToolTipParserRequest = transformedPrq;
                                    transformedPrq = null;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        /// <summary>
        /// VBA stage of the batch run for one project; source is VBA for the database project or
        /// the template name. Every user form of the add-on and every captioned control on it whose
        /// tag is empty gets the translation of its caption, reused or created as in
        /// TranslateVbaObject, and its identifier is written into the tag. Identifiers follow the
        /// object tree, for example VBA.frmOrder.cmdOk.
        /// </summary>
        private void BatchTransformVBAControls(VBIDE.VBComponents components, string source, StreamWriter log)
        {
            foreach (VBComponent component in components)
            {
                if (!(component.Designer is Microsoft.Vbe.Interop.Forms.UserForm) || !braraVio.Translation.Core.Tools.BelongToAddOn(component.Name, AddOn, _addOnList, false, true))
                    continue;

                Microsoft.Vbe.Interop.Property tagProperty = component.Properties.Item("Tag");
                string tag = BatchTransformVbaCaption(component.Properties.Item("Caption").Value as string, tagProperty.Value as string, source + "." + component.Name, log);
                if (tag != null)
                    tagProperty.Value = tag;

                Microsoft.Vbe.Interop.Forms.UserForm userForm = (Microsoft.Vbe.Interop.Forms.UserForm)component.Designer;
                for (int i = 0; i < userForm.Controls.Count; i++)
                {
                    Microsoft.Vbe.Interop.Forms.Control control = userForm.Controls.Item(i) as Microsoft.Vbe.Interop.Forms.Control;
                    string caption = TreeBuilder.VbaControlCaption(control);
                    if (caption == null)
                        continue;

                    tag = BatchTransformVbaCaption(caption, control.Tag, source + "." + component.Name + "." + control.Name, log);
                    if (tag != null)
                        control.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Returns the identifier for a VBA tag, or null when the tag is already set or the caption
        /// is empty. A record whose source text equals the caption and that belongs to no add-on or
        /// to the current one is reused; otherwise one is created and added to the grid's
        /// collection, so later objects with the same caption reuse it. The log line has the format
        /// of CreateAddTransformation, with the old and new tag.
        /// </summary>
        private string BatchTransformVbaCaption(string caption, string tag, string identifier, StreamWriter log)
        {
            if (string.IsNullOrEmpty(caption) || !string.IsNullOrEmpty(tag))
                return null;

            Core.Translation t = CurrentTranslations.Where(p => p.PrimaryTranslation == caption && (p.AddOn == "" || p.AddOn == AddOn)).FirstOrDefault();
            if (t == null)
            {
                t = AddTransformation(caption, identifier + "|" + Guid.NewGuid().ToString().Substring(0, 8));
                CurrentTranslations.Add(t);
            }
            log.WriteLine(identifier + ": " + tag + " -> " + t.Identifier + " [" + caption + "]");
            return t.Identifier;
        }

        /// <summary>
        /// Decides whether an expression holds a string literal to translate. Null, an expression
        /// that already contains Translation(, and the empty literal are rejected; otherwise any
        /// double quote makes it transformable. For example, "Customer" passes, Name &amp; City
        /// fails and "" fails.
        /// </summary>
        private bool Transformable(ParserRequest prq)
        {
            if (prq == null)
                return false;

            // Exceptions to be managed
            if ((prq.Expression.Contains("Translation(")) || (prq.Expression == "\"\""))
                return false;

            if (prq.Expression.Contains("\""))
                return true;
            return false;
        }

        /// <summary>
        /// Creates the data-layer application only once, bound to _database in write mode. Later
        /// calls, such as the one from RefreshTreeObjects, do nothing.
        /// </summary>
        private void LoadOrgData()
        {
            if (_data == null)
            {
                _data = new braraVio.Interop.Data.ApplicationClass();
                _data.UseDatabase(_database);
                _data.Mode = OrgDataModeEnum.OrgDataWrite;
            }
        }

        /// <summary>
        /// Runs an operation synchronously on the UI thread while letting the overlay appear first.
        /// The operation is queued at ContextIdle, below render priority, so the overlay is drawn
        /// before it starts. PushFrame runs a nested message loop until the operation's Completed
        /// event stops it, and then the overlay is hidden, so callers continue only after the
        /// operation has ended.
        /// </summary>
        private void StartOperationWithMessage(string message, NoArgsDelegate operation)
        {
            ShowProgressIndicator(message);
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ContextIdle, operation);
            dispatcherOperation.Completed += delegate { frame.Continue = false; };
            Dispatcher.PushFrame(frame);
            HideProgressIndicator();
        }

        /// <summary>
        /// Rebuilds the object tree for the current add-on, but only when the add-on box shows
        /// text. The tree builder's progress and completion events drive the overlay.
        /// </summary>
        private void RefreshTreeObjects()
        {
            if (!String.IsNullOrEmpty(addOn.Text))
            {
                StartOperationWithMessage("Loading OrgData ...", new NoArgsDelegate(LoadOrgData));
                this.TreeObjects.Initialize(_data, _dbRepository, TreeDetails, AddOn, _addOnList);
            }
        }

        /// <summary>
        /// Reloads the cultures from the table and gives both boxes the new list; if a box loses
        /// its selection, its handler puts the removed culture back. UpdateLayout makes the boxes
        /// generate their items at once.
        /// </summary>
        private void RefreshCulturesList()
        {
            _currentCultures = _dbRepository.GetCulturesList();
            this.primaryCultureComboBox.ItemsSource = _currentCultures;
            this.secondaryCultureComboBox.ItemsSource = _currentCultures;
            primaryCultureComboBox.UpdateLayout();
            secondaryCultureComboBox.UpdateLayout();
        }

        /// <summary>
        /// Inserts records that are not yet stored and updates the others; TranslateAll relies on
        /// the update branch for existing records.
        /// </summary>
        private void InsertUpdateTranslation(Core.Translation translation)
        {
            try
            {
                if (translation.IsNew)
                {
                    _dbRepository.Insert(translation);
                }
                else
                    _dbRepository.Update(translation);
            }
            catch (Exception exc)
            {
                throw;
            }
            
        }
        /// <summary>
        /// Reloads the grid and the count. Callers that need a specific record afterwards look it
        /// up again by identifier.
        /// </summary>
        private void RefreshTranslations()
        {
            GridTranslations.RefreshTranslations();
            UpdateStatusBar();
        }

        /// <summary>
        /// Searches the grid's collection for duplicates and reports the found and removed counts
        /// through the overlay. Grid and tree are reloaded only when something was removed, and the
        /// total is then reported.
        /// </summary>
        private void RemoveDuplicates()
        {
            DuplicateRemoval dr = new DuplicateRemoval(_database, _data, _dbRepository, _currentCultures);
            int count = 0;

            dr.DuplicatesFound += delegate(int c) { ShowProgressIndicator(String.Format("{0} duplicates found.", c)); };
            dr.DuplicateRemoved += delegate(int c) { ShowProgressIndicator(String.Format("{0} duplicates removed.", c)); };

            count = dr.SearchDuplicates(CurrentTranslations);
            if (count > 0)
            {
                RefreshTranslations();
                RefreshTreeObjects();
            }
            HideProgressIndicator();

            MessageBox.Show("Removed duplicate count: " + count, "Removed duplicate", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void ShowTranslationGridColumns()
        {
            // The grid needs its columns before visibility can be set; fewer than four means it is
            // not ready yet. A checkbox with no value counts as unchecked.
            if (this.GridTranslations.GridViewTranslations.Columns.Count < 4)
                return;
            if (this.TranslationGridFilter.chkId.IsChecked ?? false)
                this.GridTranslations.GridViewTranslations.Columns["ID"].IsVisible = true;
            else
                this.GridTranslations.GridViewTranslations.Columns["ID"].IsVisible = false;
            if (this.TranslationGridFilter.chkIdentifier.IsChecked ?? false)
                this.GridTranslations.GridViewTranslations.Columns["Identifier"].IsVisible = true;
            else
                this.GridTranslations.GridViewTranslations.Columns["Identifier"].IsVisible = false;
            if (this.TranslationGridFilter.chkAddOn.IsChecked ?? false)
                this.GridTranslations.GridViewTranslations.Columns["AddOn"].IsVisible = true;
            else
                this.GridTranslations.GridViewTranslations.Columns["AddOn"].IsVisible = false;
            if (this.TranslationGridFilter.chkDescription.IsChecked ?? false)
                this.GridTranslations.GridViewTranslations.Columns["Description"].IsVisible = true;
            else
                this.GridTranslations.GridViewTranslations.Columns["Description"].IsVisible = false;
            if (this.TranslationGridFilter.chkTDescription.IsChecked ?? false)
                this.GridTranslations.GridViewTranslations.Columns["TechDescription"].IsVisible = true;
            else
                this.GridTranslations.GridViewTranslations.Columns["TechDescription"].IsVisible = false;
        }

        private void HideProgressIndicator()
        {            
            // Hides the overlay that spans all rows of the window.
            LoadDialog.HideHandlerDialog();
        }

        private void ShowProgressIndicator(string message)
        {         
            // Shows or updates the overlay text; repeated calls replace the message.
            LoadDialog.ShowHandlerDialog(message);    
        }

        /// <summary>
        /// Machine-translates every grid record that has source text but no target text, from the
        /// source culture to the target culture, and saves each result immediately. Culture names
        /// such as de or fr-FR are cast to the client's language type. An error is rethrown and
        /// ends the loop, while results saved so far stay stored.
        /// </summary>
        private void TranslateAll()
        {
            try
            {
                TranslateClient client = new TranslateClient("http://code.google.com");
                Language primary = (Language)PrimaryCulture.Name;
                Language secondary = (Language)SecondaryCulture.Name;
                string result = null;
                string prim = null;

                foreach (Core.Translation translation in CurrentTranslations)
                {
                    if ((!string.IsNullOrEmpty(translation.PrimaryTranslation)) && string.IsNullOrEmpty(translation.SecondaryTranslation))
                    {
                        prim = translation.PrimaryTranslation;
                        // A leading ampersand is removed before the text is sent and put back on
                        // the result. For example, &Save is sent as Save, and a result Speichern
                        // is stored as &Speichern.
                        if (prim.Substring(0, 1) == "&")
                        {
                            prim = prim.Substring(1);
                            result = client.Translate(prim, primary, secondary);
                            result = "&" + result;
                        }
                        else
                            result = client.Translate(prim, primary, secondary);
                        // An empty result leaves the record untouched, so a later run tries that
                        // record again.
                        if (!string.IsNullOrEmpty(result))
                        {
                            translation.SecondaryTranslation = result;
                            InsertUpdateTranslation(translation);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                throw;
            }
        }

        #endregion
    }
}
