/*
 * The object tree pane. Initialize hands the data layer, the repository, the add-on list and the
 * add-on's ignore list to the tree builder and starts building; the finished tree of
 * CollectionItems arrives through BuildingTreeCompleted and becomes the tree's items. Selecting a
 * node shows its objects in the details grid given to Initialize.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using braraVio.Translation.Core;
using braraVio.Translation.DatabaseRepository;

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Interaction logic for TreeObjects.xaml
    /// </summary>
    public partial class TreeObjects : UserControl
    {
        private GridTreeDetails _details;

        public TreeObjects()
        {
            InitializeComponent();

            // Created once, so the host can attach to its events before the first build.
            TreeBuilder = new TreeBuilder();
            TreeBuilder.BuildingTreeCompleted += TreeBuilder_BuildingTreeCompleted;
        }

        internal TreeBuilder TreeBuilder { get; private set; }

        /// <summary>
        /// Starts building the tree of the add-on; the call returns before the tree is built.
        /// </summary>
        public void Initialize(braraVio.Interop.Data.Application data, DbRepository dbRepository, GridTreeDetails details, string addOn, List<string> addOnList)
        {
            _details = details;

            TreeBuilder.Data = data;
            TreeBuilder.DbRepository = dbRepository;
            TreeBuilder.AddOnList = addOnList;
            TreeBuilder.TranslationUnnecessaryList = dbRepository.GetNotTransformableExpressions(addOn);

            TreeBuilder.BuildTreeAsync(data.Database, addOn);
        }

        /// <summary>
        /// Raised on the thread that started the build, so the tree can be filled directly.
        /// </summary>
        private void TreeBuilder_BuildingTreeCompleted(object sender, BuildingTreeCompletedEventArgs e)
        {
            try
            {
                TreeViewObjects.ItemsSource = e.Result as ObservableCollection<CollectionItems>;
            }
            catch (Exception ex)
            {
                ErrorWindow.ShowErrorWindow(ex);
            }
        }

        /// <summary>
        /// A node that is no TranslatedObject, such as a table layout, leaves the details grid
        /// empty.
        /// </summary>
        private void TreeViewObjects_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            try
            {
                _details.Initialize(e.NewValue as TranslatedObject);
            }
            catch (Exception ex)
            {
                ErrorWindow.ShowErrorWindow(ex);
            }
        }
    }
}
