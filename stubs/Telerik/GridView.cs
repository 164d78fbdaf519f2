// Stand-in for the Telerik WPF controls: the grid (RadGridView, its columns, rows and cells);
// see README "Stand-ins".
// RadGridView hosts a WPF DataGrid: each GridViewColumn becomes a template column whose cells are
// GridViewCell controls (so cell styles target GridViewCell), rows are GridViewRow, and the column
// aggregates are shown in a footer line.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    public class SelectionChangeEventArgs : EventArgs
    {
    }

    /// <summary>A column width in pixels.</summary>
    public struct GridViewLength
    {
        public GridViewLength(double value)
        {
            Value = value;
        }

        public double Value { get; }
    }

    public class RadGridView : Control
    {
        private readonly GridViewDataGrid _grid;
        private readonly TextBlock _footer;
        private readonly DockPanel _panel;

        static RadGridView()
        {
            FocusableProperty.OverrideMetadata(typeof(RadGridView), new FrameworkPropertyMetadata(false));
        }

        public RadGridView()
        {
            _grid = new GridViewDataGrid
            {
                CanUserAddRows = false,
                CanUserDeleteRows = false,
                SelectionMode = DataGridSelectionMode.Single,
                HeadersVisibility = DataGridHeadersVisibility.Column
            };
            _grid.SelectionChanged += OnGridSelectionChanged;
            _grid.CellEditEnding += OnGridCellEditEnding;
            _footer = new TextBlock { Padding = new Thickness(4, 2, 4, 2), Visibility = Visibility.Collapsed };
            DockPanel.SetDock(_footer, Dock.Bottom);
            _panel = new DockPanel();
            _panel.Children.Add(_footer);
            _panel.Children.Add(_grid);
            AddLogicalChild(_panel);
            AddVisualChild(_panel);
            Columns = new RadGridViewColumnCollection();
            Columns.CollectionChanged += (sender, e) => SyncColumns();
            ((INotifyCollectionChanged)_grid.Items).CollectionChanged += (sender, e) => UpdateFooter();
        }

        public event SelectionChangeEventHandler SelectionChanged;

        /// <summary>Raised after an edited cell has written its value back to the row's item.</summary>
        public event GridViewCellEditEndedEventHandler CellEditEnded;

        public RadGridViewColumnCollection Columns { get; }

        /// <summary>Whether a column is made for every property of the items (true until set).</summary>
        public bool AutoGenerateColumns
        {
            get { return _grid.AutoGenerateColumns; }
            set { _grid.AutoGenerateColumns = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return _grid.ItemsSource; }
            set { _grid.ItemsSource = value; }
        }

        public object SelectedItem
        {
            get { return _grid.SelectedItem; }
            set { _grid.SelectedItem = value; }
        }

        public object CurrentItem
        {
            get { return _grid.CurrentItem; }
            set { _grid.CurrentItem = value; }
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { _panel }.GetEnumerator(); }
        }

        public void ScrollIntoView(object item)
        {
            _grid.ScrollIntoView(item);
        }

        /// <summary>Reads the items again from ItemsSource and redraws every row.</summary>
        public void Rebind()
        {
            _grid.CommitEdit(DataGridEditingUnit.Row, true);
            _grid.Items.Refresh();
        }

        protected override Visual GetVisualChild(int index)
        {
            return _panel;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _panel.Measure(constraint);
            return _panel.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _panel.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private void SyncColumns()
        {
            _grid.Columns.Clear();
            foreach (GridViewColumn column in Columns)
            {
                column.Prepare();
                _grid.Columns.Add(column.Column);
            }
            UpdateFooter();
        }

        private void UpdateFooter()
        {
            var parts = Columns.SelectMany(c => c.AggregateFunctions).Select(f => f.Caption + f.Compute(_grid.Items)).ToList();
            _footer.Text = string.Join("   ", parts);
            _footer.Visibility = parts.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selectors inside cell templates bubble their own SelectionChanged through the grid.
            if (e.OriginalSource == _grid)
                SelectionChanged?.Invoke(this, new SelectionChangeEventArgs());
        }

        private void OnGridCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The edit bindings update the row object on each change, so the value is there already;
            // CellEditEnded is raised at once, before the grid selects another row.
            if (e.EditAction == DataGridEditAction.Commit)
                CellEditEnded?.Invoke(this, new GridViewCellEditEndedEventArgs());
        }

        private class GridViewDataGrid : DataGrid
        {
            protected override DependencyObject GetContainerForItemOverride()
            {
                return new GridViewRow();
            }

            // Del is left to the command bindings of the window around the grid.
            protected override void OnCanExecuteDelete(CanExecuteRoutedEventArgs e)
            {
            }
        }
    }

    public class RadGridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        /// <summary>The column with this UniqueName, or null.</summary>
        public GridViewColumn this[string uniqueName]
        {
            get { return this.FirstOrDefault(c => c.UniqueName == uniqueName); }
        }
    }

    public abstract class GridViewColumn
    {
        internal readonly DataGridTemplateColumn Column = new DataGridTemplateColumn();
        private readonly Collection<AggregateFunction> _aggregateFunctions = new Collection<AggregateFunction>();

        public string UniqueName { get; set; }

        public string Name { get; set; }

        public object Header
        {
            get { return Column.Header; }
            set { Column.Header = value; }
        }

        /// <summary>The width, including the user's resizing.</summary>
        public GridViewLength Width
        {
            get { return new GridViewLength(Column.Width.IsAbsolute ? Column.Width.Value : Column.ActualWidth); }
            set { Column.Width = new DataGridLength(value.Value); }
        }

        public bool IsVisible
        {
            get { return Column.Visibility == Visibility.Visible; }
            set { Column.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool IsResizable
        {
            get { return Column.CanUserResize; }
            set { Column.CanUserResize = value; }
        }

        public bool IsReadOnly { get; set; }

        /// <summary>The stand-in grid does not group rows.</summary>
        public bool IsGroupable { get; set; }

        /// <summary>Shows the row's item in the column's cells.</summary>
        public DataTemplate CellTemplate { get; set; }

        /// <summary>A style for the column's GridViewCell controls.</summary>
        public Style CellStyle { get; set; }

        public Collection<AggregateFunction> AggregateFunctions
        {
            get { return _aggregateFunctions; }
        }

        /// <summary>Builds the cell templates when the column joins a grid.</summary>
        internal virtual void Prepare()
        {
            Column.CellTemplate = CellTemplateFor(CellTemplate);
            Column.IsReadOnly = true;
        }

        internal DataTemplate CellTemplateFor(DataTemplate contentTemplate)
        {
            var cell = new FrameworkElementFactory(typeof(GridViewCell));
            if (contentTemplate != null)
            {
                cell.SetBinding(ContentControl.ContentProperty, new Binding());
                cell.SetValue(ContentControl.ContentTemplateProperty, contentTemplate);
            }
            if (CellStyle != null)
                cell.SetValue(FrameworkElement.StyleProperty, CellStyle);
            return Seal(new DataTemplate { VisualTree = cell });
        }

        internal static DataTemplate TemplateOf(Type elementType, DependencyProperty property, BindingBase binding)
        {
            var element = new FrameworkElementFactory(elementType);
            element.SetBinding(property, binding);
            return Seal(new DataTemplate { VisualTree = element });
        }

        private static DataTemplate Seal(DataTemplate template)
        {
            template.Seal();
            return template;
        }
    }

    /// <summary>
    /// A column showing DataMemberBinding as text, or its CellTemplate. Without a CellTemplate, a
    /// column whose binding writes back (TwoWay) and that is not read-only is edited in a text box.
    /// </summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public Binding DataMemberBinding { get; set; }

        internal override void Prepare()
        {
            Column.SortMemberPath = DataMemberBinding?.Path?.Path;
            DataTemplate display = CellTemplate;
            if (display == null && DataMemberBinding != null)
                display = TemplateOf(typeof(TextBlock), TextBlock.TextProperty, DataMemberBinding);
            Column.CellTemplate = CellTemplateFor(display);

            bool editable = !IsReadOnly && CellTemplate == null && DataMemberBinding != null
                && (DataMemberBinding.Mode == BindingMode.TwoWay || DataMemberBinding.Mode == BindingMode.Default);
            Column.CellEditingTemplate = editable
                ? CellTemplateFor(TemplateOf(typeof(TextBox), TextBox.TextProperty,
                    new Binding { Path = DataMemberBinding.Path, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged }))
                : null;
            Column.IsReadOnly = !editable;
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public delegate void GridViewCellEditEndedEventHandler(object sender, GridViewCellEditEndedEventArgs e);

    public class GridViewCellEditEndedEventArgs : EventArgs
    {
    }

    /// <summary>A row of a RadGridView.</summary>
    public class GridViewRow : DataGridRow
    {
        /// <summary>Whether the row's item is the grid's current item.</summary>
        public bool IsCurrent
        {
            get
            {
                var owner = ItemsControl.ItemsControlFromItemContainer(this) as DataGrid;
                return owner != null && Equals(owner.CurrentItem, Item);
            }
            set
            {
                var owner = ItemsControl.ItemsControlFromItemContainer(this) as DataGrid;
                if (owner == null)
                    return;
                if (value)
                    owner.CurrentItem = Item;
                else if (Equals(owner.CurrentItem, Item))
                    owner.CurrentItem = null;
            }
        }
    }

    /// <summary>A cell of a RadGridView: shows the row's item through the column's template.</summary>
    public class GridViewCell : ContentControl
    {
        static GridViewCell()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(typeof(GridViewCell)));
        }
    }
}

namespace Telerik.Windows.Controls.TreeListView
{
    /// <summary>A row of a tree list view. The application imports this namespace without using its types.</summary>
    public class TreeListViewRow : GridViewRow
    {
    }
}
