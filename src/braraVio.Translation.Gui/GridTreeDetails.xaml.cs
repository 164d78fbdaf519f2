/*
 * Shows the child objects of one selected translated object as rows in a Telerik grid and turns
 * the host's per-row actions into events. Initialize stores the parent object, then RefreshGrid
 * saves the current column widths and rebuilds the columns. A column and its button columns appear
 * only when the parent has the matching property name, caption or tag. The host must call
 * InitializeGridTreeDetails first and set CurrentTranslations and AddOn, because the selection
 * lookup and the "translation unnecessary" commands read them. Most command handlers only raise
 * events for the host to act on. The "unnecessary" handlers write to the repository and recolour
 * the row themselves.
 */
namespace braraVio.Translation.Gui
{
  using System;
  using System.Collections.ObjectModel;
  using System.Linq;
  using System.Text.RegularExpressions;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Data;
  using System.Windows.Input;
  using Telerik.Windows;
  using Telerik.Windows.Controls;
  using Telerik.Windows.Controls.GridView;
  using Telerik.Windows.Data;
  using braraVio.Interop.DbServer;
  using braraVio.Translation;
  using braraVio.Translation.Core;
  using braraVio.Translation.DatabaseRepository;
  using O = braraVio.Translation.Core;

  /// <summary>
  /// Interaction logic for GridTreeDetails.xaml
  /// </summary>
  public partial class GridTreeDetails : UserControl
  {
    #region Definition

    #region private Variables

    /// <summary>
    /// Parent whose TreeObjects become the grid rows; its PrqName1, PrqName2, Caption and Tag
    /// decide which columns AddColumnsToGridView builds.
    /// </summary>
    private TranslatedObject _treeObject;
    private Database _database;
    /// <summary>
    /// Read by InsertUpdateTranslation and the TranslationUnnecessary handlers, so
    /// InitializeGridTreeDetails must run before those commands are used.
    /// </summary>
    private DbRepository _dbRepository;

    #endregion // private Variables

    #region Events

    // Used Events

    /// <summary>
    /// Event for transformation initialization of the Property 1
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> TransformClicked1;

    /// <summary>
    /// Event for transformation initialization of the Property 2
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> TransformClicked2;

    /// <summary>
    /// Event for already made translation (Clone from other property) in Property 1
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> CloneRelinkClicked1;

    /// <summary>
    /// Event for already made translation (Clone from other property) in Property 2
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> CloneRelinkClicked2;

    /// <summary>
    /// Event for editing Expression
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> EditExpressionClicked1;

    /// <summary>
    /// Event for editing Expression
    /// </summary>
    public event EventHandler<ExecutedRoutedEventArgs> EditExpressionClicked2;

    /// <summary>
    /// Event for updating a Detail if a new Translation was selected
    /// </summary>
    public event EventHandler<EventArgs> CurrentTranslationChanged;
    
    /// <summary>
    /// Event for Undo a translation from the actual Userselect
    /// </summary>
    public event EventHandler<EventArgs> UndoTransformation1;

    /// <summary>
    /// Event for Undo a translation from the actual Userselect
    /// </summary>
    public event EventHandler<EventArgs> UndoTransformation2;
    #endregion //Events

    #endregion // Definition

    #region Constructor

    /// <summary>
    /// Constructor for the GridTreeDetails Object
    /// </summary>
    public GridTreeDetails()
    {
      // Loads the XAML, which creates GridViewObjectsDetails and the templates and cell styles
      // that AddColumnsToGridView looks up by key.
      this.InitializeComponent();
    }

    /// <summary>
    /// Initialize GridTreeDetails UserControl
    /// </summary>
    /// <param name="database">Database from dbServer</param>
    /// <param name="dbRepository">DbRepository to get translations and store the excludes</param>
    public void InitializeGridTreeDetails(
      Database database,
      DbRepository dbRepository)
    {
      // The catch only rethrows, so the ArgumentNullException reaches the caller unchanged.
      try
      {
        // Both arguments are checked before either is stored, so a failed call leaves the previous
        // database and repository in place.
        if (database == null) throw new ArgumentNullException("database", "database is null.");
        if (dbRepository == null) throw new ArgumentNullException("dbRepository", "dbRepository is null.");

        this._database = database;
        this._dbRepository = dbRepository;
      }
      catch (Exception)
      {
        throw;
      }
    }

    #endregion //Constructor

    #region Properties

    /// <summary>
    /// Collection of available translations.
    /// </summary>
    public ObservableCollection<O.Translation> CurrentTranslations { get; set; }

    /// <summary>
    /// At Addons, this is set to the caption / name of the Addon
    /// </summary>
    public string AddOn { get; set; }

    /// <summary>
    /// The actual selected ActualObject
    /// </summary>
    public TranslatedObject CurrentObject
    {
      get
      {
        // Returns null before the grid exists and when nothing is selected; the as-cast also gives
        // null if the selected item is not a TranslatedObject.
        if (GridViewObjectsDetails is null) return null;
        if (GridViewObjectsDetails.SelectedItem is null) return null;

        return GridViewObjectsDetails.SelectedItem as TranslatedObject;
      }
      set
      {
        // Unlike the getter, this does not check for a missing grid.
        GridViewObjectsDetails.SelectedItem = value;
      }
    }
    #endregion // Properties

    #region Methods

    #region Inizialize

    /// <summary>
    /// Initialize the GridTreeDetails with a specific "TranslatedObject" (e.g. a Object)
    /// </summary>
    /// <param name="treeObject">Object to Initialize</param>
    public void Initialize(TranslatedObject treeObject)
    {
      // Because RefreshGrid saves widths before clearing, switching objects keeps the user's
      // column sizes; a null object leaves the grid with no columns and returns before ItemsSource
      // is reassigned.
      this._treeObject = treeObject;
      this.RefreshGrid();
    }

    #endregion //Inizialize

    /// <summary>
    /// Find and select a translation in the TranslationsGrid for every Window containing a given TranslatedObject
    /// </summary>
    /// <param name="translatedObj">TranslatedObject to search for</param>
    public void FindTranslation(TranslatedObject translatedObj)
    {
      // With no selected object, no event is raised at all, so listeners keep showing the previous
      // translation.
      if (translatedObj is null) return;

      // Get Expression from first Property if possible else from a second one else from Tag
      var rgx = new Regex("^Translation\\(\"([^\"]*)\"", RegexOptions.IgnoreCase);
      // The regex is anchored at the start and case-insensitive, capturing up to the first quote:
      // for translation("BTN_SAVE", 1) the identifier is BTN_SAVE, while an expression with text
      // before Translation( does not match.
      string identifier = null;

      // Priority is first property, then second property, then Tag; each later source is tried
      // only while no identifier has been found.
      if (translatedObj.Prq1 != null)
      {
        var match = rgx.Match(translatedObj.Prq1.Expression);
        if (match.Success) identifier = match.Groups[1].Value;
      }

      if (translatedObj.Prq2 != null && string.IsNullOrEmpty(identifier))
      {
        var match = rgx.Match(translatedObj.Prq2.Expression);
        if (match.Success) identifier = match.Groups[1].Value;
      }

      // The Tag is used verbatim as the identifier, without the regex, so a Tag of BTN_SAVE finds
      // the same translation as Translation("BTN_SAVE").
      if (translatedObj.Tag != null && string.IsNullOrEmpty(identifier))
      {
        identifier = translatedObj.Tag;
      }

      O.Translation searchedTranslation;
      // Lookup uses ordinary string equality, so case must match exactly; with duplicates the
      // first match wins, and with no match the event carries null.
      if (!string.IsNullOrEmpty(identifier) && this.CurrentTranslations != null)
      {
        searchedTranslation = this.CurrentTranslations.Where(p => p.Identifier == identifier).FirstOrDefault();
        // The found translation is passed as the sender, not this control, and the event args are
        // null, so listeners must cast sender to get the translation.
        this.CurrentTranslationChanged?.Invoke(searchedTranslation, null);
      }
      else
      {
        // Null sender tells listeners that no translation applies to this row.
        this.CurrentTranslationChanged?.Invoke(null, null);
      }
    }

    #region Gridview Saving Columns width
    /// <summary>
    /// Alle Spaltenbreiten Speichern
    /// </summary>
    public void SaveColumnsWidth()
    {
      // Only columns whose UniqueName is one of the five cases are read; the button columns have
      // no UniqueName and are skipped, and fields for columns that are not present keep whatever
      // the new UserPreferences instance holds.
      var userPreference = new UserPreferences();
      foreach (var col in GridViewObjectsDetails.Columns)
        switch (col.UniqueName)
        {
          case "Name":
            userPreference.WName = col.Width.Value;
            break;

          case "Prq1":
            userPreference.WPrq1 = col.Width.Value;
            break;

          case "Prq2":
            userPreference.WPrq2 = col.Width.Value;
            break;

          case "Caption":
            userPreference.WCaption = col.Width.Value;
            break;

          case "Tag":
            userPreference.WTag = col.Width.Value;
            break;
        }

      // Runs even when the grid has no columns, as on the first RefreshGrid, in which case nothing
      // was assigned before saving.
      userPreference.Save();
    } 
    #endregion

    #region Private Methods

    /// <summary>
    /// Insert or Update a Translation on the DB
    /// </summary>
    /// <param name="translation">Translation to be inserted / Updated</param>
    private void InsertUpdateTranslation(O.Translation translation)
    {
      try
      {
        // IsNew alone chooses between Insert and Update; the catch rethrows repository exceptions
        // unchanged.
        if (translation.IsNew)
        {
            _dbRepository.Insert(translation);
        }
        else
          _dbRepository.Update(translation);
      }
      catch (Exception)
      {
        throw;
      }
    }
    #endregion //Private Methods 

    #region Refresh View

    /// <summary>
    /// Refresh view to show the new objects
    /// </summary>
    private void RefreshGrid()
    {
      // Widths must be read from the live columns before Columns.Clear, otherwise the user's sizes
      // would be lost.
      SaveColumnsWidth();
      this.GridViewObjectsDetails.Columns.Clear();

      // With no parent object the grid is left with no columns.
      if (this._treeObject == null) return;
      this.AddColumnsToGridView();

      try
      {
        // Each child in TreeObjects becomes one row; any exception from assigning the source is
        // ignored, so the new columns remain.
        this.GridViewObjectsDetails.ItemsSource = this._treeObject.TreeObjects;
      }
      catch (Exception)
      {
      }
    }
    #endregion //Refresh VIew

    #region Translation Methods

    /// <summary>
    /// Add Columns to the GridView
    /// </summary>
    private void AddColumnsToGridView()
    {
      // When called from RefreshGrid the columns are already cleared, so this save-and-clear only
      // runs for other callers.
      if (this.GridViewObjectsDetails.Columns.Count > 0)
      {
        this.SaveColumnsWidth();
        this.GridViewObjectsDetails.Columns.Clear();
      }

      // Column widths come from stored preferences; button columns use fixed widths instead.
      UserPreferences userPreference = new UserPreferences();

      // Name Column
      var dataColumn = new GridViewDataColumn();
      // Column order is Name, then for each present property its data column followed by
      // transform, clone-relink and edit buttons (40, 40 and 30 pixels), then Caption, then Tag
      // with its own three buttons.
      dataColumn.Header = "Name";
      dataColumn.UniqueName = "Name";
      // OneWay bindings make the cells display-only; changes happen through the button commands
      // and the host.
      dataColumn.DataMemberBinding = new Binding("Name");
      dataColumn.DataMemberBinding.Mode = BindingMode.OneWay;
      dataColumn.Width = new GridViewLength(userPreference.WName);
      this.GridViewObjectsDetails.Columns.Add(dataColumn);
      
      // Presence is tested on the parent object, so the column is shown for every row, including
      // rows whose own Prq1 is null.
      if (_treeObject.PrqName1 != null)
      {
        // Property 1 Column
        dataColumn = new GridViewDataColumn();
        dataColumn.Header = _treeObject.PrqName1;
        dataColumn.UniqueName = "Prq1";
        // The binding path goes through Prq1, so a row with no Prq1 shows an empty cell.
        dataColumn.DataMemberBinding = new Binding("Prq1.Expression");
        dataColumn.DataMemberBinding.Mode = BindingMode.OneWay;
        // FindResource throws if the key is missing, whereas the Resources indexer used for the
        // templates yields null.
        dataColumn.CellStyle = (Style)this.FindResource("CellStyle1");
        dataColumn.Width = new GridViewLength(userPreference.WPrq1);
        this.GridViewObjectsDetails.Columns.Add(dataColumn);

        // Translation Button Prq1
        DataTemplate dataTemplate = this.Resources["TransformTemplate1"] as DataTemplate;
        // No UniqueName, so SaveColumnsWidth skips it; IsResizable false keeps the fixed width.
        var buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // CloneRelink Button Prq1
        dataTemplate = this.Resources["CloneRelinkTemplate1"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // Edit Expression Button Prq1
        dataTemplate = this.Resources["EditTemplate1"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(30);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);
      }

      // Mirrors the first property block, using the "2" templates and CellStyle2 so the buttons
      // reach the second set of handlers and events.
      if (_treeObject.PrqName2 != null)
      {
        // Property 2 Column
        dataColumn = new GridViewDataColumn();
        dataColumn.Header = _treeObject.PrqName2;
        dataColumn.UniqueName = "Prq2";
        dataColumn.DataMemberBinding = new Binding("Prq2.Expression");
        dataColumn.DataMemberBinding.Mode = BindingMode.OneWay;
        dataColumn.CellStyle = (Style)this.FindResource("CellStyle2");
        dataColumn.Width = new GridViewLength(userPreference.WPrq2);
        this.GridViewObjectsDetails.Columns.Add(dataColumn);

        // Translation Button Prq2
        DataTemplate dataTemplate = this.Resources["TransformTemplate2"] as DataTemplate;
        var buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // CloneRelink Button Prq2
        dataTemplate = this.Resources["CloneRelinkTemplate2"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // Edit Expression Button Prq2
        dataTemplate = this.Resources["EditTemplate2"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(30);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);
      }

      // Caption Column
      if (_treeObject.Caption != null)
      {
        // The Caption column has no buttons of its own; report labels and text boxes are handled
        // through the first property's buttons, whose CanExecute checks Caption.
        dataColumn = new GridViewDataColumn();
        dataColumn.Header = "Caption";
        dataColumn.UniqueName = "Caption";
        dataColumn.DataMemberBinding = new Binding("Caption");
        dataColumn.DataMemberBinding.Mode = BindingMode.OneWay;
        dataColumn.CellStyle = (Style)this.FindResource("CellStyle1");
        dataColumn.Width = new GridViewLength(userPreference.WCaption);
        this.GridViewObjectsDetails.Columns.Add(dataColumn);
      }

      // Tag Column and the Translation Button for the Tag
      if (_treeObject.Tag != null)
      {
        // Tag's buttons reuse the "1" templates, so they run the Transform1, CloneRelink1 and
        // EditExpression1 handlers and raise the first property's events.
        dataColumn = new GridViewDataColumn();
        dataColumn.Header = "Tag";
        dataColumn.UniqueName = "Tag";
        dataColumn.DataMemberBinding = new Binding("Tag");
        dataColumn.DataMemberBinding.Mode = BindingMode.OneWay;
        dataColumn.CellStyle = (Style)this.FindResource("CellStyle1");
        dataColumn.Width = new GridViewLength(userPreference.WTag);
        this.GridViewObjectsDetails.Columns.Add(dataColumn);

        // Translation Button Tag
        DataTemplate dataTemplate = this.Resources["TransformTemplate1"] as DataTemplate;
        var buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // CloneRelink Button Tag
        dataTemplate = this.Resources["CloneRelinkTemplate1"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(40);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);

        // Edit Expression Button Tag
        dataTemplate = this.Resources["EditTemplate1"] as DataTemplate;
        buttonColumn = new GridViewDataColumn();
        buttonColumn.CellTemplate = dataTemplate;
        buttonColumn.Width = new GridViewLength(30);
        buttonColumn.IsResizable = false;
        this.GridViewObjectsDetails.Columns.Add(buttonColumn);
      }
      try
      {
        // Forces an immediate measure and arrange pass for the new columns; any exception is
        // ignored.
        this.GridViewObjectsDetails.UpdateLayout();
      }
      catch { }
    }

    //--Translation Button 1--
    private void Transform1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // The host does the actual transformation; exceptions from any subscriber are shown in the
        // error window instead of propagating into WPF's command routing.
        this.TransformClicked1?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void Transform1_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // The row comes from the clicked button's DataContext, not from the grid selection, so the
      // check applies to the button's own row.
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;

      // Report labels and text boxes are enabled by a non-null Caption alone, whatever Prq1 holds.
      if (actObject.TranslatedObjType == O.ObjectType.VbaModule || actObject.TranslatedObjType == O.ObjectType.VbaControl)
      {
        e.CanExecute = actObject.Caption != null;
        return;
      }

      // Already converted expressions are disabled: Translation("X") is blocked, while ="Save" is
      // allowed.
      if (actObject.Prq1 != null)
      {
        e.CanExecute = !actObject.Prq1.Expression.Contains("Translation(");
      }
      else
        e.CanExecute = false;
    }

    //--Translation Button 2--
    private void Transform2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // The host performs the second property's transformation; subscriber exceptions go to the
        // error window.
        this.TransformClicked2?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void Transform2_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;

      // Report labels and text boxes are decided by Caption here too, so both transform buttons
      // behave alike for them.
      if (actObject.TranslatedObjType == O.ObjectType.VbaModule || actObject.TranslatedObjType == O.ObjectType.VbaControl)
      {
        e.CanExecute = actObject.Caption != null;
        return;
      }

      if (actObject.Prq2 != null)
      {
        e.CanExecute = !actObject.Prq2.Expression.Contains("Translation(");
      }
      else
        e.CanExecute = false;
    }

    //--CloneRelink Button 1--
    private void CloneRelink1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // The host applies an existing translation; subscriber exceptions go to the error window.
        this.CloneRelinkClicked1?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void CloneRelink1_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;

      if (actObject.TranslatedObjType == O.ObjectType.VbaModule || actObject.TranslatedObjType == O.ObjectType.VbaControl)
      {
        e.CanExecute = actObject.Caption != null;
        return;
      }

      // Unlike Transform, this stays enabled when the expression already contains a Translation
      // call, so an already converted expression can be relinked.
      e.CanExecute = actObject.Prq1 != null;
    }

    //--CloneRelink Button 2--
    private void CloneRelink2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // Same as CloneRelink1_Executed, but for the second property's event.
        this.CloneRelinkClicked2?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void CloneRelink2_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;

      if (actObject.TranslatedObjType == O.ObjectType.VbaModule || actObject.TranslatedObjType == O.ObjectType.VbaControl)
      {
        e.CanExecute = actObject.Caption != null;
        return;
      }

      // Enabled whenever the row has a second property, translated or not.
      e.CanExecute = actObject.Prq2 != null;
    }

    private void UndoTransformation1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // The selected row is passed as the sender with null args; afterwards it is reselected and
        // scrolled into view so the row stays visible while the host changes it.
        this.UndoTransformation1.Invoke(this.CurrentObject, null);

        this.GridViewObjectsDetails.SelectedItem = this.CurrentObject;
        this.GridViewObjectsDetails.ScrollIntoView(this.CurrentObject);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void UndoTransformation1_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Reads the selected row rather than a button's DataContext, and stays disabled while no
      // row is selected; report labels and text boxes can undo only when Tag is non-empty and
      // differs from TagOriginal.
      if (this.CurrentObject == null) return;
      if (this.CurrentObject.TranslatedObjType == O.ObjectType.VbaModule || this.CurrentObject.TranslatedObjType == O.ObjectType.VbaControl)
      {
        e.CanExecute = this.CurrentObject.TagOriginal != this.CurrentObject.Tag && this.CurrentObject.Tag != null && this.CurrentObject.Tag != string.Empty;
      }
      else
      {
        // With no PrqOriginal1, CanExecute keeps its default of false.
        if (this.CurrentObject.PrqOriginal1 != null)
        {
          // Undo is offered only when the current expression differs from the stored original.
          e.CanExecute = this.CurrentObject.PrqOriginal1.Expression != this.CurrentObject.Prq1.Expression;
        }
      }
    }

    private void UndoTransformation2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // Same flow as UndoTransformation1_Executed, passing the selected row to the
        // second-property listeners.
        this.UndoTransformation2.Invoke(this.CurrentObject, null);

        this.GridViewObjectsDetails.SelectedItem = this.CurrentObject;
        this.GridViewObjectsDetails.ScrollIntoView(this.CurrentObject);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void UndoTransformation2_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // No label or text box case here; undo depends only on the second property's original
      // differing from its current expression.
      if (this.CurrentObject == null) return;
      if (this.CurrentObject.PrqOriginal2 != null)
      {
        e.CanExecute = this.CurrentObject.PrqOriginal2.Expression != this.CurrentObject.Prq2.Expression;
      }
    }

    private void TranslationUnnecessary1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // Stores the text under the AddOn key as needing no translation: the Caption for report
        // labels and text boxes, otherwise Prq1's expression.
        if (this.CurrentObject.TranslatedObjType == O.ObjectType.VbaModule || this.CurrentObject.TranslatedObjType == O.ObjectType.VbaControl)
          this._dbRepository.AddNotTransformableExpression(this.AddOn, this.CurrentObject.Caption);
        else
          if (this.CurrentObject.Prq1 != null) this._dbRepository.AddNotTransformableExpression(this.AddOn, this.CurrentObject.Prq1.Expression);

        // The row is then marked done and the grid rebound so the rows redraw with the changed
        // colour.
        this.CurrentObject.BackgroundColor1 = ObjColor.Done;
        this.GridViewObjectsDetails.Rebind();
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void TranslationUnnecessary1_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Report labels and text boxes need a non-empty Caption; for other rows, CanExecute is set
      // only inside the Prq1 branch, for an expression that calls no translation yet, and
      // otherwise stays false, as it does while no row is selected.
      if (this.CurrentObject == null) return;
      if (this.CurrentObject.TranslatedObjType == O.ObjectType.VbaModule || this.CurrentObject.TranslatedObjType == O.ObjectType.VbaControl)
        e.CanExecute = !string.IsNullOrEmpty(this.CurrentObject.Caption);
      else
        if (this.CurrentObject.Prq1 != null)
        if (!this.CurrentObject.Prq1.Expression.Contains("Translation(")) e.CanExecute = true;
    }

    private void TranslationUnnecessary2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // Records the second property's expression under the AddOn key and marks only the second
        // colour as done.
        this._dbRepository.AddNotTransformableExpression(this.AddOn, this.CurrentObject.Prq2.Expression);
        this.CurrentObject.BackgroundColor2 = ObjColor.Done;
        this.GridViewObjectsDetails.Rebind();
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void TranslationUnnecessary2_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Enabled for any row with a second property; otherwise CanExecute stays false.
      if (this.CurrentObject == null) return;
      if (this.CurrentObject.Prq2 != null) e.CanExecute = true;
    }

    //--EditExpression Button 1     --
    private void EditExpression1_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // The host opens the expression editor; subscriber exceptions go to the error window.
        this.EditExpressionClicked1?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void EditExpression1_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;
      // Tag-only rows are included because the Tag's edit button uses this handler.
      e.CanExecute = actObject.Prq1 != null || actObject.Tag != null;
    }

    //--EditExpression Button 2     --
    private void EditExpression2_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        // Same as EditExpression1_Executed, but for the second property's event.
        this.EditExpressionClicked2?.Invoke(this, e);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void EditExpression2_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      Button actButton = e.OriginalSource as Button;
      var actObject = actButton.DataContext as TranslatedObject;
      // Enabled only when the button's row has a second property.
      e.CanExecute = actObject.Prq2 != null;
    }

    #endregion

    #endregion

    #region Events

    private void GridViewObjectsDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
      try
      {
        // Every selection change looks up the matching translation, so the host's translation view
        // follows the grid.
        var ActualObject = GridViewObjectsDetails.SelectedItem as TranslatedObject;
        this.FindTranslation(ActualObject);
      }
      catch (Exception ex)
      {
        ErrorWindow.ShowErrorWindow(ex);
      }
    }

    private void GridViewTranslations_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Walks up from the clicked element to its row and selects it, so commands that read
      // CurrentObject act on the row under the cursor.
      FrameworkElement elem = (FrameworkElement)e.OriginalSource;
      GridViewRow row = elem.ParentOfType<GridViewRow>();

      if (row != null)
        row.IsSelected = row.IsCurrent = true;
    }



    #endregion //Events
  }
}
