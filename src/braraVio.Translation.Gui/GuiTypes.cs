/*
 * Small types shared by the tree builder and the duplicate removal: the arguments of the tree
 * builder's two events, the parameters its workers receive, and the handler type of the
 * duplicate events. The test assembly reaches the internal DuplicateRemoval.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using braraVio.Translation.Core;

[assembly: InternalsVisibleTo("braraVio.Translation.Tests")]

namespace braraVio.Translation.Gui
{
    /// <summary>
    /// Result holds the tree built by TreeBuilder, an ObservableCollection of CollectionItems, or
    /// null when no data was set or the build failed.
    /// </summary>
    public class BuildingTreeCompletedEventArgs : EventArgs
    {
        public object Result { get; set; }
    }

    public class BuildTreeProgressChangedEventArgs : EventArgs
    {
        public int Percentage { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Argument of one branch worker: the add-on, and the node (or, for the Word templates, the
    /// list of nodes) of its branch.
    /// </summary>
    internal class ThreadParameter
    {
        public string AddOn { get; set; }
        public CollectionItems Collection { get; set; }
        public List<CollectionItems> CollectionList { get; set; }
    }

    /// <summary>
    /// Argument of the worker that builds one table layout: the add-on, the layout of the data
    /// layer, and its tree node.
    /// </summary>
    internal class TableLayoutThreadParameter
    {
        public string AddOn { get; set; }
        public braraVio.Interop.Data.TableLayout TableLayout { get; set; }
        public TableLayout Result { get; set; }
    }

    /// <summary>
    /// Receives the number of duplicate groups found, or the running count of groups removed.
    /// </summary>
    public delegate void DuplicateEventHandler(int count);
}
