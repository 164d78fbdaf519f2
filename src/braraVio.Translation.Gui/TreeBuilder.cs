/*
 * Collects every translatable text of the connected database application into a tree of
 * CollectionItems nodes, and colours each node by whether its translation already exists.
 * BuildTreeAsync starts one outer BackgroundWorker. Its BuildTree starts eight more workers, one
 * per branch: database, workspaces, table layouts, database VBA, Word template VBA, tenants,
 * tables and workspace groups. It waits for them by polling a shared flag list, then packs the
 * non-empty branches into one ObservableCollection that is handed back through
 * BuildingTreeCompleted. Leaf colours come from ColorByExpression, which looks up the first
 * Translation literal of an expression in the repository, and GetTreeItemColor and GetColor lift
 * the most urgent colour (Warn, then Translate, then TranslateMaybe, then Done) up to every
 * parent. Data, DbRepository, AddOnList and TranslationUnnecessaryList must be assigned before a
 * build, because the workers read these fields directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Xml.Serialization;
using braraVio.Interop.Data;
using braraVio.Interop.DbServer;
using braraVio.Translation.Core;
using Microsoft.Vbe.Interop;
using VBIDE;
using VBComponent = Microsoft.Vbe.Interop.VBComponent;
using TranslatedObject = braraVio.Translation.Core.TranslatedObject;
using TableLayout = braraVio.Translation.Core.TableLayout;
using SubForm = braraVio.Translation.Core.SubForm;
using Table = braraVio.Interop.DbServer.Table;
using Tenant = braraVio.Interop.DbServer.Tenant;

namespace braraVio.Translation.Gui
{
    internal sealed partial class TreeBuilder
    {
        /// <summary>
        /// Set only through the Data setter, together with _data. Every builder reads tables,
        /// tenants, properties and the expression parser from this field, not from the database
        /// argument that BuildTreeAsync carries through.
        /// </summary>
        private _Database _database;
        /// <summary>
        /// Source of the table layouts, workspaces, workspace groups and the database VBA project;
        /// BuildTree returns null while this or _database is unset.
        /// </summary>
        private braraVio.Interop.Data.Application _data;

        /// <summary>
        /// Raised from the outer worker's RunWorkerCompleted, so it arrives on the synchronization
        /// context that called BuildTreeAsync; Result holds the ObservableCollection from
        /// BuildTree, or null when Data was never set or the build failed.
        /// </summary>
        public event EventHandler<BuildingTreeCompletedEventArgs> BuildingTreeCompleted;
        /// <summary>
        /// Raised directly from the worker threads, always with percentage 0 and a "Loading ..."
        /// text, so handlers run off the UI thread and must dispatch any UI update themselves.
        /// </summary>
        public event EventHandler<BuildTreeProgressChangedEventArgs> ProgressChanged;

        /// <summary>
        /// One entry per branch worker, false while it runs and set to true by its completion
        /// handler. BuildTree recreates it on every call and sleeps until no false value remains.
        /// </summary>
        private SortedList<string, bool> _workerProgress;
        /// <summary>
        /// Used to look up existing translations by identifier and to list the Word macro
        /// templates; it must be set before a build starts.
        /// </summary>
        DatabaseRepository.DbRepository _dbRepository;
        /// <summary>
        /// Passed unchanged to Tools.BelongToAddOn for every name that is filtered by add-on.
        /// </summary>
        List<string> _addOnList;
        /// <summary>
        /// Texts and expressions that need no translation; ColorByExpression marks matching entries
        /// Done and calls Contains on this list, so it must not be null while a build runs.
        /// </summary>
        List<string> _translationUnnecessaryList;

        public TreeBuilder()
            : base()
        {
        }

        public braraVio.Interop.Data.Application Data
        {
            get { return _data; }
            // A null value is ignored and keeps the previous application and database; a non-null
            // value also refreshes _database from its Database property, so the two fields always
            // belong to the same application.
            set 
            {
                if (value != null)
                {
                    _data = value;
                    _database = _data.Database;
                }
            }
        }

        public DatabaseRepository.DbRepository DbRepository
        {
            get { return _dbRepository; }
            set { _dbRepository = value; }
        }

        public List<string> AddOnList
        {
            get { return _addOnList; }
            set { _addOnList = value; }
        }

        public List<string> TranslationUnnecessaryList
        {
            get { return _translationUnnecessaryList; }
            set { _translationUnnecessaryList = value; }
        }

        /// <summary>
        /// Returns at once; the tree is built on a worker thread and delivered only through
        /// BuildingTreeCompleted. The database and the add-on name travel to DoWork packed in an
        /// object array, in that order.
        /// </summary>
        public void BuildTreeAsync(_Database database, string addOn)
        {
            object[] parameters = { database, addOn };

            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.DoWork += new DoWorkEventHandler(DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);

            bw.RunWorkerAsync(parameters);
        }

        /// <summary>
        /// Does nothing when no handler is attached. Several branch workers call this at the same
        /// time, so a handler may be entered from more than one thread at once.
        /// </summary>
        void NotifyProgressChanged(int percentage, string text)
        {
            if (this.ProgressChanged != null)
            {
                BuildTreeProgressChangedEventArgs args = new BuildTreeProgressChangedEventArgs { Percentage = percentage, Text = text };
                this.ProgressChanged(this, args);
            }
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker ist fertig...
            // A failed build is shown and delivered with a null result.
            if (e.Error != null)
                ErrorWindow.ShowErrorWindow(e.Error);
            if (this.BuildingTreeCompleted != null)
            {
                BuildingTreeCompletedEventArgs args = new BuildingTreeCompletedEventArgs { Result = e.Error == null ? e.Result : null };
                this.BuildingTreeCompleted(this, args);
            }

        }

        /// <summary>
        /// Unpacks the array built by BuildTreeAsync (index 0 the database, index 1 the add-on
        /// name) and stores BuildTree's result where RunWorkerCompleted picks it up.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            object[] parameters = e.Argument as object[];
            Database database = parameters[0] as Database;
            string addOn = parameters[1] as string;
            e.Result = BuildTree(database, addOn);
        }

        #region Building TreeCollection - BackgroundMethodes 
        /// <summary>
        /// Runs on the outer worker thread. That thread has no UI synchronization context, so the
        /// completion handlers of the eight inner workers are posted to pool threads and can set
        /// their flags while this method sleeps. Run on the UI thread, the polling loop would block
        /// the very handlers it waits for. Returns null when Data was never set, otherwise only the
        /// branches that hold entries.
        /// </summary>
        ObservableCollection<CollectionItems> BuildTree(_Database database, string addOn)
        {
            if (_data == null || _database == null)
                return null;
            
            // reset all
            _workerProgress = new SortedList<string, bool>();

            // The completion lambdas below capture these locals and write each branch's result
            // into them; they are read only after every flag in _workerProgress has turned true.
            CollectionItems databaseCollection = null;
            CollectionItems workspaceCollection = null;
            CollectionItems tableLayoutCollection = null;
            CollectionItems databaseVbaCollection = null;
            List<CollectionItems> wordVbaCollection = null;
            CollectionItems tenantCollection = null;
            CollectionItems tableCollection = null;
            CollectionItems workspaceGroupCollection = null;

            // Database
            databaseCollection = null;
            // Each branch follows the same pattern: register a false flag, start a worker with the
            // add-on name, and let the completion lambda store e.Result and flip the flag. The
            // Collection passed in is still null at this point; each builder creates its own node
            // and returns it through e.Result.
            _workerProgress.Add("database", false);
            BackgroundWorker wDatabase = new BackgroundWorker();
            wDatabase.DoWork += new DoWorkEventHandler(BuildDatabaseCollection);
            wDatabase.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { databaseCollection = e.Result as CollectionItems; _workerProgress["database"] = true; };
            wDatabase.RunWorkerAsync(new ThreadParameter {AddOn = addOn, Collection = databaseCollection});

            // Workspaces
            workspaceCollection = null;
            _workerProgress.Add("workspace", false);
            BackgroundWorker workspace = new BackgroundWorker();
            workspace.DoWork += new DoWorkEventHandler(BuildWorkspaceCollection);
            workspace.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { workspaceCollection = e.Result as CollectionItems; _workerProgress["workspace"] = true; };
            workspace.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = workspaceCollection });

            // TableLayouts
            tableLayoutCollection = null;
            _workerProgress.Add("tableLayout", false);
            BackgroundWorker tableLayout = new BackgroundWorker();
            tableLayout.DoWork += new DoWorkEventHandler(BuildTableLayoutCollection);
            tableLayout.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { tableLayoutCollection = e.Result as CollectionItems; _workerProgress["tableLayout"] = true; };
            tableLayout.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = tableLayoutCollection });

            // Database VBA
            databaseVbaCollection = null;
            _workerProgress.Add("databaseVba", false);
            BackgroundWorker databaseVba = new BackgroundWorker();
            databaseVba.DoWork += new DoWorkEventHandler(BuildDatabaseVbaCollection);
            databaseVba.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { databaseVbaCollection = e.Result as CollectionItems; _workerProgress["databaseVba"] = true; };
            databaseVba.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = databaseVbaCollection });

            // Word Templates VBA
            wordVbaCollection = null;
            _workerProgress.Add("wordVba", false);
            BackgroundWorker wordVba = new BackgroundWorker();
            wordVba.DoWork += new DoWorkEventHandler(BuildWordVbaCollection);
            wordVba.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { wordVbaCollection = e.Result as List<CollectionItems>; _workerProgress["wordVba"] = true; };
            // Word templates yield one node per template instead of a single node, so this branch
            // passes CollectionList and casts its result to List<CollectionItems>.
            wordVba.RunWorkerAsync(new ThreadParameter { AddOn = addOn, CollectionList = wordVbaCollection });

            // Tenant
            tenantCollection = null;
            _workerProgress.Add("tenant", false);
            BackgroundWorker tenant = new BackgroundWorker();
            tenant.DoWork += new DoWorkEventHandler(BuildTenantCollection);
            tenant.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { tenantCollection = e.Result as CollectionItems; _workerProgress["tenant"] = true; };
            tenant.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = tenantCollection });

            // Tables
            tableCollection = null;
            _workerProgress.Add("table", false);
            BackgroundWorker table = new BackgroundWorker();
            table.DoWork += new DoWorkEventHandler(BuildTableCollection);
            table.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { tableCollection = e.Result as CollectionItems; _workerProgress["table"] = true; };
            table.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = tableCollection });

            // Workspace-Groups
            workspaceGroupCollection = null;
            _workerProgress.Add("workspaceGroup", false);
            BackgroundWorker workspaceGroup = new BackgroundWorker();
            workspaceGroup.DoWork += new DoWorkEventHandler(BuildWorkspaceGroupCollection);
            workspaceGroup.RunWorkerCompleted += (object sender, RunWorkerCompletedEventArgs e) => { workspaceGroupCollection = e.Result as CollectionItems; _workerProgress["workspaceGroup"] = true; };
            workspaceGroup.RunWorkerAsync(new ThreadParameter { AddOn = addOn, Collection = workspaceGroupCollection });

            // Alle Threads ausgeführt?
            while (_workerProgress.ContainsValue(false))
                Thread.Sleep(100); // damit CPU-Time frei wird


            // Die einzelnen Collection verpakken!!!
            ObservableCollection<CollectionItems> collection = new ObservableCollection<CollectionItems>();

            // Branches are added in a fixed order: database, tenants, tables, workspace groups,
            // workspaces, table layouts, database VBA, then one node per Word template. The first
            // five are kept when their TreeObjects list holds entries; the table layouts and
            // database VBA nodes are kept when they have children, the latter only when it was read.
            if (databaseCollection.TreeObjects != null && databaseCollection.TreeObjects.Count > 0)
                collection.Add(databaseCollection);

            if (tenantCollection.TreeObjects != null && tenantCollection.TreeObjects.Count > 0)
                collection.Add(tenantCollection);

            // The tables node is judged by TreeObjects, which holds only the title entries of
            // tables that belong to the add-on, and not by its per-table children.
            if (tableCollection.TreeObjects != null && tableCollection.TreeObjects.Count > 0)
                collection.Add(tableCollection);

            if (workspaceGroupCollection.TreeObjects != null && workspaceGroupCollection.TreeObjects.Count > 0)
                collection.Add(workspaceGroupCollection);

            if (workspaceCollection.TreeObjects != null && workspaceCollection.TreeObjects.Count > 0)
                collection.Add(workspaceCollection);

            if (tableLayoutCollection.Children != null && tableLayoutCollection.Children.Count > 0)
                collection.Add(tableLayoutCollection);

            if (databaseVbaCollection != null && databaseVbaCollection.Children != null && databaseVbaCollection.Children.Count > 0)
                collection.Add(databaseVbaCollection);

            // Each Word template becomes its own top-level node, placed after all other branches,
            // and only when it has children.
            foreach (CollectionItems vbaWordCollection in wordVbaCollection)
                if (vbaWordCollection.Children.Count > 0)
                    collection.Add(vbaWordCollection);

            return collection;
        }

        /// <summary>
        /// Gathers one VBA node per Word macro template listed by the repository and returns the
        /// list, possibly empty, in e.Result. The result is set after a COM error as well, so
        /// BuildTree can always iterate it.
        /// </summary>
        private void BuildWordVbaCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            List<CollectionItems> vbaCollectionList = new List<CollectionItems>();

            try
            {
                try
                {
                    // requires Extras | Macro | Security > Zuverlässige Quellen vertrauen... 

                    // requires microsoft.vbe.interop;
                    var wordCollectionList = _dbRepository.GetWordMacroTemplateList();

                    foreach (Microsoft.Office.Interop.Word.Document template in wordCollectionList)
                    {
                        // Each template's VBProject components are read through the VBE interop;
                        // for a template named Letter.dotm the node is titled "Letter.dotm VBA". A
                        // template whose node has no children is left out.
                        var templateCollection = AddVBACollection(template.VBProject.VBComponents as VBIDE.VBComponents, template.Name + " VBA", template.Name, addOn);
                        if (templateCollection.Children.Count > 0)
                            vbaCollectionList.Add(templateCollection);
                    }
                }
                catch (System.Runtime.InteropServices.COMException cex)
                {
                    // This error code shows a message explaining how to let Word trust access to
                    // the VBA project. Any other COMException raised in the loop goes on to the
                    // outer handler's message, and the templates read before it are still returned.
                    if (cex.ErrorCode == -2146822220) // !Root.Trusted
                    {
                        MessageBox.Show("Cannot read VBA macros in Word templates because of security settings in Microsoft Word. Please set checkmark [trust access to Visual Basic project] by selecting:\n\n- Word 2000/XP/2003: \"Extras - Macro - Security\"\n\n- Word 2007: \"Word - Options - Trust center - Trust properties\"", "braraVio Translation", MessageBoxButton.OK);
                    }
                    else
                        throw;
                }
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {

                // This code shows a short generic message; any other COM error shows its own text.
                if (cex.ErrorCode == -2147417851)
                    MessageBox.Show("Cannot read VBA.", "braraVio Translation", MessageBoxButton.OK);
                else
                    MessageBox.Show(cex.Message);
            }

            e.Result = vbaCollectionList;
        }

        /// <summary>
        /// Builds the node for the application's own VBA project, the first entry of the one-based
        /// Projects collection, titled "Database VBA". When a COMException occurs, a message is
        /// shown and e.Result stays unset, so BuildTree leaves the node out.
        /// </summary>
        private void BuildDatabaseVbaCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;

            try
            {
                e.Result = AddVBACollection((_data.Apc as BRADAVAN.Apc).Projects[1].VBProject.VBComponents, "Database VBA", "VBA", addOn);
            }
            catch (System.Runtime.InteropServices.COMException cex)
            {
                if (cex.ErrorCode == -2147417851)
                    MessageBox.Show("Cannot read VBA.", "braraVio Translation", MessageBoxButton.OK);
                else
                    MessageBox.Show(cex.Message);
            }
        }

        /// <summary>
        /// Builds the node of one VBA project under the title the caller gives. Each user form whose
        /// name belongs to the add-on becomes a child node listing the form and its captioned
        /// controls, identified by the source name, the form name and the control name, for example
        /// "VBA.frmOrder" and "VBA.frmOrder.cmdOk". The tag is looked up as an identifier: an empty
        /// tag needs translating, a tag naming no translation gives Warn.
        /// </summary>
        private CollectionItems AddVBACollection(VBIDE.VBComponents components, string title, string sourceName, string addOn)
        {
            CollectionItems vbaCollection = new CollectionItems(title, "Tag", "Caption", "Resources\\formcontrols_plus.png", true);

            foreach (VBComponent component in components)
            {
                if (!(component.Designer is Microsoft.Vbe.Interop.Forms.UserForm) || !Tools.BelongToAddOn(component.Name, addOn, _addOnList, false, true))
                    continue;

                NotifyProgressChanged(0, "Loading VBA form " + component.Name);
                string formIdentifier = sourceName + "." + component.Name;
                List<TranslatedObject> vbaList = new List<TranslatedObject>();

                VbaForm form = new VbaForm(component.Name, formIdentifier, component.Properties.Item("Tag").Value as string, component.Properties.Item("Caption").Value as string, component);
                form.BackgroundColor1 = ColorByExpression(form.BackgroundColor1, form.Tag, form.Caption, true);
                vbaList.Add(form);

                Microsoft.Vbe.Interop.Forms.UserForm userForm = (Microsoft.Vbe.Interop.Forms.UserForm)component.Designer;
                for (int i = 0; i < userForm.Controls.Count; i++)
                {
                    Microsoft.Vbe.Interop.Forms.Control control = userForm.Controls.Item(i) as Microsoft.Vbe.Interop.Forms.Control;
                    string caption = VbaControlCaption(control);
                    if (caption == null)
                        continue;

                    VbaControl vbaControl = new VbaControl(control.Name, formIdentifier + "." + control.Name, control.Tag, caption, control);
                    vbaControl.BackgroundColor1 = ColorByExpression(vbaControl.BackgroundColor1, vbaControl.Tag, caption, true);
                    vbaList.Add(vbaControl);
                }

                CollectionItems formCollection = new CollectionItems(component.Name, "Tag", "Caption", "Resources\\TabStrip.png", true);
                formCollection.TreeObjects = vbaList;
                formCollection.ItemColor = GetTreeItemColor(vbaList);
                vbaCollection.Children.Add(formCollection);
                vbaCollection.ItemColor = GetColor(vbaCollection.ItemColor, formCollection.ItemColor);
            }

            return vbaCollection;
        }

        /// <summary>
        /// The caption of a check box, command button, frame, label or option button; null for any
        /// other control and for null, so only these five types are translated through their tag.
        /// </summary>
        internal static string VbaControlCaption(Microsoft.Vbe.Interop.Forms.Control control)
        {
            if (control is Microsoft.Vbe.Interop.Forms.CheckBox) return ((Microsoft.Vbe.Interop.Forms.CheckBox)control).Caption;
            if (control is Microsoft.Vbe.Interop.Forms.CommandButton) return ((Microsoft.Vbe.Interop.Forms.CommandButton)control).Caption;
            if (control is Microsoft.Vbe.Interop.Forms.Frame) return ((Microsoft.Vbe.Interop.Forms.Frame)control).Caption;
            if (control is Microsoft.Vbe.Interop.Forms.Label) return ((Microsoft.Vbe.Interop.Forms.Label)control).Caption;
            if (control is Microsoft.Vbe.Interop.Forms.OptionButton) return ((Microsoft.Vbe.Interop.Forms.OptionButton)control).Caption;
            return null;
        }

        /// <summary>
        /// Builds one node per table layout on separate workers, at most ten at a time, then keeps
        /// the layouts that have children, in name order. Each layout first gets a placeholder
        /// under its name, so the sorted list fixes the order before any worker finishes; the
        /// completion handler replaces the placeholder with the built layout.
        /// </summary>
        void BuildTableLayoutCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            CollectionItems tableLayoutCollection = new CollectionItems("Table-Layouts", "Resources\\tabellen_layouts_plus.png");
            
            // threading 
            Dictionary<BackgroundWorker, TableLayoutThreadParameter> pending = new Dictionary<BackgroundWorker, TableLayoutThreadParameter>();
            // Keyed by layout name. SortedList.Add throws on a duplicate name, and the key order
            // decides the order of the children in the result.
            SortedList<string, TableLayout> tableLayoutCollections = new SortedList<string, TableLayout>();
            // Number of started workers whose completion handler has not yet run. It is changed
            // with Interlocked because the handlers run on threads other than this loop.
            int running = 0;

            // Table-Layouts
            foreach (braraVio.Interop.Data.TableLayout layout in _data.TableLayouts)
            {
                // TableLayout
                TableLayout tableLayout = new TableLayout(layout.Name, "Resources\\tabellen_layouts.png");
                tableLayoutCollections.Add(layout.Name, tableLayout);

                // Worker & Parameter
                var worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(BuildSingleTableLayout);
                worker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs eArg) =>
                    {
                        TableLayout result = eArg.Error == null ? eArg.Result as TableLayout : null;
                        // BuildSingleTableLayout names its result after layout.Name, so this
                        // overwrites exactly the matching placeholder. Handlers run at the same
                        // time, and a failed layout shows its error and keeps its empty placeholder.
                        if (result == null)
                            MessageBox.Show(eArg.Error.Message);
                        else
                            lock (tableLayoutCollections) { tableLayoutCollections[result.Name] = result; }
                        Interlocked.Decrement(ref running);
                    };
                // Workers are only prepared here; none starts until the throttling loop below
                // takes it out of pending.
                pending.Add(worker, new TableLayoutThreadParameter { AddOn = addOn, TableLayout = layout });
            }


            // Batches of 10 Threads for all TableLayouts
            while (pending.Count > 0) // any free thread?
            {
                // Example: with 25 layouts the first ten start at once, and every later one starts
                // only after a completion handler has lowered running below ten; while all ten
                // slots are busy the loop sleeps 100 ms between checks. The counter is raised
                // before RunWorkerAsync so it never lags behind a worker that finishes quickly.
                if (running < 10) // any free thread?
                {
                    Interlocked.Increment(ref running);
                    var worker = pending.First().Key;
                    var para = pending.First().Value;
                    worker.RunWorkerAsync(para);
                    lock(pending) { pending.Remove(worker); }
                }
                else
                    Thread.Sleep(100); // allow CPU time to run our threads
            }

            // wait for the last running threads
            while (running > 0)
                Thread.Sleep(100);

            // add all TableLayouts to TableLayoutCollection
            foreach (KeyValuePair<string, TableLayout> kPair in tableLayoutCollections)
            {
                TableLayout tableLayout = kPair.Value;
                // Empty layouts are dropped, and the collection colour gathers the most urgent
                // layout colour through GetColor.
                if (tableLayout.Children.Count > 0)
                {
                    tableLayoutCollection.Children.Add(tableLayout);
                    tableLayoutCollection.ItemColor = GetColor(tableLayoutCollection.ItemColor, tableLayout.ItemColor); 
                }
            }

            e.Result = tableLayoutCollection;
        }

        /// <summary>
        /// Builds the subtree of one layout: a Form-Controls node from AddFormControls and a
        /// Column-List node from the list columns. Each node is added only when it holds entries,
        /// and the layout colour is raised by each added child. The TableLayout taken from the
        /// parameter's Result is replaced by a fresh instance.
        /// </summary>
        void BuildSingleTableLayout(object sender, DoWorkEventArgs e)
        {
            TableLayoutThreadParameter par = e.Argument as TableLayoutThreadParameter;
            var layout = par.TableLayout;
            string addOn = par.AddOn;
            TableLayout tableLayout = par.Result;
            // The layout's own add-on membership is passed on as the fourth argument of
            // BelongToAddOn for its form controls and list columns.
            bool tableLayoutBelongToAddOn = Tools.BelongToAddOn(layout.Name, addOn, _addOnList, false, true);

            // TableLayout
            tableLayout = new TableLayout(layout.Name, "Resources\\tabellen_layouts.png");
            NotifyProgressChanged(0, "Loading Table Layout " + tableLayout.Name);

            // FormControls
            List<TranslatedObject> fcList = new List<TranslatedObject>();
            // The node is created with an empty list, and the list that AddFormControls returns
            // replaces it below. fcCollection itself is passed in because tab strips are added
            // straight into its Children.
            CollectionItems fcCollection = new CollectionItems("Form-Controls", fcList, "Text", "ToolTip", "Resources\\formcontrols_plus.png");
            // Control identifiers start with "FC.<layout>.", for example "FC.Order." for a layout
            // named Order.
            fcList = AddFormControls(fcCollection, layout.FormControls, _database, addOn, tableLayoutBelongToAddOn, "FC." + layout.Name + ".");

            // A tab strip is added both to fcCollection.Children and to the returned list, so this
            // node is attached whenever it has tab-strip children.
            if (fcList.Count > 0)
            {
                fcCollection.TreeObjects = fcList;
                fcCollection.ItemColor = GetColor(fcCollection.ItemColor, GetTreeItemColor(fcList));

                tableLayout.Children.Add(fcCollection);
                tableLayout.ItemColor = GetColor(tableLayout.ItemColor, fcCollection.ItemColor);
            }

            // ListColumns
            List<TranslatedObject> lcList = new List<TranslatedObject>();
            foreach (braraVio.Interop.Data.ListColumn listcol in layout.ListColumns)
            {
                if (Tools.BelongToAddOn(listcol.Name, addOn, _addOnList, tableLayoutBelongToAddOn, false))
                {
                    // Example: column City with ItemIndex 3 on layout Order gives the name
                    // "City(3)" and the identifier "LC.Order.City(3)"; the index keeps columns of
                    // the same name apart.
                    string name = listcol.Name + "(" + listcol.ItemIndex + ")";
                    string identifier = "LC." + layout.Name + "." + listcol.Name + "(" + listcol.ItemIndex + ")";
                    braraVio.Translation.Core.ListColumn item = new braraVio.Translation.Core.ListColumn(name, identifier, listcol.Title, listcol.TitlePrq, _database, listcol);

                    // Without a title expression prq stays empty, and ColorByExpression then
                    // decides by the title alone against the translation-unnecessary list.
                    string prq = "";
                    if (listcol.TitlePrq != null)
                        prq = listcol.TitlePrq.Expression;

                    item.BackgroundColor1 = ColorByExpression(item.BackgroundColor1, prq, listcol.Title);

                    lcList.Add(item);
                }
            }

            if (lcList.Count > 0)
            {
                CollectionItems lcCollection = new CollectionItems("Column-List", lcList, "Title", "Resources\\listenspalten_plus.png");
                lcCollection.ItemColor = GetTreeItemColor(lcList);
                tableLayout.Children.Add(lcCollection);
                tableLayout.ItemColor = GetColor(tableLayout.ItemColor, lcCollection.ItemColor);
            }

            e.Result = tableLayout;
        }

        /// <summary>
        /// Creates one entry per workspace that belongs to the add-on and has a title or a title
        /// expression, identified as "WS.&lt;name&gt;". The node is returned even when empty, and
        /// BuildTree decides whether to show it.
        /// </summary>
        private void BuildWorkspaceCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            List<TranslatedObject> wsList = new List<TranslatedObject>();

            // Progress is reported for every workspace, including those that are filtered out
            // below.
            foreach (braraVio.Interop.Data.Workspace workspaceObj in _data.Workspaces)
            {
                NotifyProgressChanged(0, "Loading Workspace " + workspaceObj.Name);

                if (Tools.BelongToAddOn(workspaceObj.Name, addOn, _addOnList, false, true))
                {
                    // must contain a value...
                    if (workspaceObj.TitlePrq != null || !string.IsNullOrEmpty(workspaceObj.Title))
                    {
                        // A workspace with neither a title nor a title expression has nothing to
                        // translate and never reaches this point.
                        braraVio.Translation.Core.Workspace workspace = new braraVio.Translation.Core.Workspace(workspaceObj.Name, "WS." + workspaceObj.Name, workspaceObj.Title, workspaceObj.TitlePrq, _database, workspaceObj);

                        string prq = "";
                        if (workspaceObj.TitlePrq != null)
                            prq = workspaceObj.TitlePrq.Expression;

                        workspace.BackgroundColor1 = ColorByExpression(workspace.BackgroundColor1, prq, workspaceObj.Title);

                        wsList.Add(workspace);
                    }
                }
            }

            CollectionItems wsCollection = new CollectionItems("Workspaces", wsList, "Title", "Resources\\Workspace.png");
            if (wsList.Count > 0)
                wsCollection.ItemColor = GetTreeItemColor(wsList);

            e.Result = wsCollection;
        }

        /// <summary>
        /// Same steps as the workspaces, with entries identified as "WSG.&lt;name&gt;" and the node
        /// titled "Workspace groups".
        /// </summary>
        private void BuildWorkspaceGroupCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            List<TranslatedObject> wsGroupList = new List<TranslatedObject>();

            foreach (braraVio.Interop.Data.WorkspaceGroup workspaceGroupObj in _data.WorkspaceGroups)
            {
                NotifyProgressChanged(0, "Loading Workspace Group " + workspaceGroupObj.Name);
                if (Tools.BelongToAddOn(workspaceGroupObj.Name, addOn, _addOnList, false, true))
                {
                    // must contain a value...
                    if (workspaceGroupObj.TitlePrq != null || !string.IsNullOrEmpty(workspaceGroupObj.Title))
                    {
                        braraVio.Translation.Core.WorkspaceGroup workspaceGroup = new braraVio.Translation.Core.WorkspaceGroup(workspaceGroupObj.Name, "WSG." + workspaceGroupObj.Name, workspaceGroupObj.Title, workspaceGroupObj.TitlePrq, _database, workspaceGroupObj);

                        string prq = "";
                        if (workspaceGroupObj.TitlePrq != null)
                            prq = workspaceGroupObj.TitlePrq.Expression;

                        workspaceGroup.BackgroundColor1 = ColorByExpression(workspaceGroup.BackgroundColor1, prq, workspaceGroupObj.Title);

                        wsGroupList.Add(workspaceGroup);
                    }
                }
            }

            CollectionItems wsCollection = new CollectionItems("Workspace groups", wsGroupList, "Title", "Resources\\WorkspaceGroup.png");
            if (wsGroupList.Count > 0)
                wsCollection.ItemColor = GetTreeItemColor(wsGroupList);

            e.Result = wsCollection;
        }

        /// <summary>
        /// Walks every table and builds two things. The table's own title entry is created only
        /// when the table belongs to the add-on, and is collected in TreeObjects. A child node per
        /// table holds its fields, indexes, user-mark expressions, user marks and sum expressions,
        /// and is added only when one of those groups has entries. Fields and indexes are filtered
        /// by their own names with the table membership passed on, while the three mark and sum
        /// groups follow the table membership alone.
        /// </summary>
        private void BuildTableCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            bool tableBelongToAddOn;
            List<TranslatedObject> tableList = new List<TranslatedObject>();
            CollectionItems tableCollection = new CollectionItems("Tables", "Title", "ItemName property", "Resources\\tabellen_plus.png");

            foreach (Table tableObj in _database.Tables)
            {
                NotifyProgressChanged(0, "Loading Table " + tableObj.Name);

                tableBelongToAddOn = Tools.BelongToAddOn(tableObj.Name, addOn, _addOnList, false, true);
                
                // A node is created for every table, whether it belongs to the add-on or not; it
                // is kept only if one of its groups collects entries.
                CollectionItems tableItem = new CollectionItems(tableObj.Name, "Resources\\tabellen.png");
                
                if (tableBelongToAddOn)
                {
                    // ItemName Expression?
                    string itemName = null, itemNamePrq = null;
                    ParserRequest p = null;
                    // Scans all table properties for ItemName and ItemNamePrq; if a name occurred
                    // more than once, the last value would win.
                    foreach (braraVio.Interop.DbServer.Property prop in tableObj.Properties)
                    {
                        if (prop.Name == "ItemName")
                            itemName = prop.Value.ToString();

                        if (prop.Name == "ItemNamePrq")
                            itemNamePrq = prop.Value.ToString();
                    }

                    // The item-name expression becomes a parser request only when the parser
                    // accepts it; an empty or invalid one leaves p null, and the table entry is
                    // built without it.
                    if (!string.IsNullOrEmpty(itemNamePrq) && ParserRequestExpressionIsValid(itemNamePrq))
                        p = _database.Parser.CreateRequest(itemNamePrq, OrgDbCreateRequestEnum.OrgDbCreateRequestEnumParameterDeclaration);

                    // Table entries are identified as "TBL.<table>".
                    braraVio.Translation.Core.Table t = new braraVio.Translation.Core.Table(tableObj.Name, "TBL." + tableObj.Name, tableObj.Title, tableObj.TitlePrq, itemName, p, tableObj);

                    string prq = "";
                    if (tableObj.TitlePrq != null)
                        prq = tableObj.TitlePrq.Expression;

                    t.BackgroundColor1 = ColorByExpression(t.BackgroundColor1, prq, tableObj.Title);
                    // BackgroundColor2 colours the second expression, exposed as Prq2, and is left
                    // unchanged when Prq2 is null.
                    if (t.Prq2 != null) t.BackgroundColor2 = ColorByExpression(t.BackgroundColor2, t.Prq2.Expression, "");

                    tableList.Add(t);
                }

                // FieldSaveCheckErrorMessageExpressions
                List<TranslatedObject> fList = new List<TranslatedObject>();
                foreach (braraVio.Interop.DbServer.Field fieldObj in tableObj.Fields)
                {
                    if (Tools.BelongToAddOn(fieldObj.Name, addOn, _addOnList, tableBelongToAddOn, false))
                    {
                        // Only fields with a save-check error message expression are listed,
                        // identified as "FLD.<table>.<field>"; their colour comes from the
                        // expression alone, with an empty text.
                        if (fieldObj.SaveCheckErrorMessagePrq != null)
                        {
                            braraVio.Translation.Core.Field field = new braraVio.Translation.Core.Field(fieldObj.Name, "FLD." + tableObj.Name + "." + fieldObj.Name, fieldObj.SaveCheckErrorMessagePrq, fieldObj);
                          
                            field.BackgroundColor1 = ColorByExpression(field.BackgroundColor1, fieldObj.SaveCheckErrorMessagePrq.Expression, "");
                            fList.Add(field);
                        }
                    }
                }
                // Each group node takes its colour from GetTreeItemColor, and the table node then
                // keeps the more urgent of its current colour and the group colour.
                if (fList.Count > 0)
                {
                    CollectionItems fCollection = new CollectionItems("Fields", fList, "Error message", "Resources\\Field.png");
                    fCollection.ItemColor = GetTreeItemColor(fList);

                    tableItem.Children.Add(fCollection);
                    tableItem.ItemColor = GetColor(tableItem.ItemColor, fCollection.ItemColor);
                }

                // IndexExpressions
                List<TranslatedObject> iList = new List<TranslatedObject>();
                foreach (braraVio.Interop.DbServer.Index indexObj in tableObj.Indexes)
                {
                    if (Tools.BelongToAddOn(indexObj.Name, addOn, _addOnList, tableBelongToAddOn, false))
                    {
                        if (indexObj.TitlePrq != null || !string.IsNullOrEmpty(indexObj.Title))
                        {
                            // Index entries are identified as "IDX.<table>.<index>".
                            braraVio.Translation.Core.Index index = new braraVio.Translation.Core.Index(indexObj.Name, "IDX." + tableObj.Name + "." + indexObj.Name, indexObj.Title, indexObj.TitlePrq, indexObj, _database);
                           
                            string prq = "";
                            if (indexObj.TitlePrq != null)
                                prq = indexObj.TitlePrq.Expression;

                            index.BackgroundColor1 = ColorByExpression(index.BackgroundColor1, prq, indexObj.Title);
                            iList.Add(index);
                        }
                    }
                }
                if (iList.Count > 0)
                {
                    CollectionItems iCollection = new CollectionItems("Indexes", iList, "Title", "Resources\\Index.png");
                    iCollection.ItemColor = GetTreeItemColor(iList);
                    tableItem.Children.Add(iCollection);
                    tableItem.ItemColor = GetColor(tableItem.ItemColor, iCollection.ItemColor);
                }

                // UserMarkExpressions
                List<TranslatedObject> uExList = new List<TranslatedObject>();
                foreach (braraVio.Interop.DbServer.UserMarkExpression userMarkExpressionObj in tableObj.UserMarkExpressions)
                {
                    // User-mark expressions are not filtered by name, so only the table's
                    // membership admits them. They are named and identified by ItemIndex: index 2
                    // on table Orders gives "USRMRKEXPR.Orders.2".
                    if (tableBelongToAddOn)
                    if (userMarkExpressionObj.TitlePrq != null || !string.IsNullOrEmpty(userMarkExpressionObj.Title))
                    {
                        braraVio.Translation.Core.UserMarkExpression userMarkExpression = new braraVio.Translation.Core.UserMarkExpression(userMarkExpressionObj.ItemIndex.ToString(), "USRMRKEXPR." + tableObj.Name + "." + userMarkExpressionObj.ItemIndex.ToString(), userMarkExpressionObj.Title, userMarkExpressionObj.TitlePrq, userMarkExpressionObj, _database);
                        
                        string prq = "";
                        if (userMarkExpressionObj.TitlePrq != null)
                            prq = userMarkExpressionObj.TitlePrq.Expression;

                        userMarkExpression.BackgroundColor1 = ColorByExpression(userMarkExpression.BackgroundColor1, prq, userMarkExpressionObj.Title);
                        uExList.Add(userMarkExpression);
                    }
                }
                if (uExList.Count > 0)
                {
                    CollectionItems uExCollection = new CollectionItems("UserMarkExpressions", uExList, "Title", "Resources\\UserMarkExpr.png");
                    uExCollection.ItemColor = GetTreeItemColor(uExList);
                    tableItem.Children.Add(uExCollection);
                    tableItem.ItemColor = GetColor(tableItem.ItemColor, uExCollection.ItemColor);
                }

                // UserMark
                List<TranslatedObject> uList = new List<TranslatedObject>();
                foreach (braraVio.Interop.DbServer.UserMark userMarkObj in tableObj.UserMarks)
                {
                    if (tableBelongToAddOn)
                    {
                        if (userMarkObj.TitlePrq != null || !string.IsNullOrEmpty(userMarkObj.Title))
                        {
                            // User marks follow the same rule, identified as
                            // "USRMRK.<table>.<index>".
                            braraVio.Translation.Core.UserMark userMark = new braraVio.Translation.Core.UserMark(userMarkObj.ItemIndex.ToString(), "USRMRK." + tableObj.Name + "." + userMarkObj.ItemIndex.ToString(), userMarkObj.Title, userMarkObj.TitlePrq, userMarkObj, _database);

                            string prq = "";
                            if (userMarkObj.TitlePrq != null)
                                prq = userMarkObj.TitlePrq.Expression;

                            userMark.BackgroundColor1 = ColorByExpression(userMark.BackgroundColor1, prq, userMarkObj.Title);
                            uList.Add(userMark);
                        }
                    }
                }
                if (uList.Count > 0)
                {
                    CollectionItems uCollection = new CollectionItems("UserMarks", uList, "Title", "Resources\\UserMark.png");
                    uCollection.ItemColor = GetTreeItemColor(uList);

                    tableItem.Children.Add(uCollection);
                    tableItem.ItemColor = GetColor(tableItem.ItemColor, uCollection.ItemColor);
                }

                // SumExpressions
                List<TranslatedObject> sExList = new List<TranslatedObject>();
                foreach (braraVio.Interop.DbServer.SumExpression sumExpressionObj in tableObj.SumExpressions)
                {
                    if (tableBelongToAddOn)
                    {
                        if (sumExpressionObj.TitlePrq != null || !string.IsNullOrEmpty(sumExpressionObj.Title))
                        {
                            // Sum expressions follow the same rule, identified as
                            // "SUMEXPR.<table>.<index>".
                            braraVio.Translation.Core.SumExpression sumExpression = new braraVio.Translation.Core.SumExpression(sumExpressionObj.ItemIndex.ToString(), "SUMEXPR." + tableObj.Name + "." + sumExpressionObj.ItemIndex.ToString(), sumExpressionObj.Title, sumExpressionObj.TitlePrq, sumExpressionObj, _database);
                            
                            string prq = "";
                            if (sumExpressionObj.TitlePrq != null)
                                prq = sumExpressionObj.TitlePrq.Expression;

                            sumExpression.BackgroundColor1 = ColorByExpression(sumExpression.BackgroundColor1, prq, sumExpressionObj.Title);
                            sExList.Add(sumExpression);
                        }
                    }
                }
                if (sExList.Count > 0)
                {
                    CollectionItems sCollection = new CollectionItems("SumExpressions", sExList, "Title", "Resources\\SumExpr.png");
                    sCollection.ItemColor = GetTreeItemColor(sExList);
                    tableItem.Children.Add(sCollection);
                    tableItem.ItemColor = GetColor(tableItem.ItemColor, sCollection.ItemColor);
                }

                // A table appears as a child only when one of its groups has entries, whether or
                // not its own title entry was created.
                if (tableItem.Children.Count > 0)
                {
                    tableCollection.Children.Add(tableItem);
                    tableCollection.ItemColor = GetColor(tableCollection.ItemColor, tableItem.ItemColor);
                }
            }

            // The collection colour combines the child colours gathered in the loop with the
            // colour of the table title entries.
            if (tableList.Count > 0)
            {
                tableCollection.TreeObjects = tableList;
                tableCollection.ItemColor = GetColor(tableCollection.ItemColor, GetTreeItemColor(tableList));
            }

            e.Result = tableCollection;
        }

        /// <summary>
        /// Lists the tenants that belong to the add-on and carry a title or a title expression,
        /// identified as "TENANT.&lt;name&gt;".
        /// </summary>
        private void BuildTenantCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            List<TranslatedObject> tenantList = new List<TranslatedObject>();

            foreach (Tenant tenantObj in _database.Tenants)
            {
                if (Tools.BelongToAddOn(tenantObj.Name, addOn, _addOnList, false, true))
                {
                    // must contain a value...
                    if (tenantObj.TitlePrq != null || !string.IsNullOrEmpty(tenantObj.Title))
                    {
                        braraVio.Translation.Core.Tenant tenant = new braraVio.Translation.Core.Tenant(tenantObj.Name, "TENANT." + tenantObj.Name, tenantObj.Title, tenantObj.TitlePrq, tenantObj);
                        
                        string prq = "";
                        if (tenantObj.TitlePrq != null)
                            prq = tenantObj.TitlePrq.Expression;
                        
                        tenant.BackgroundColor1 = ColorByExpression(tenant.BackgroundColor1, prq, tenantObj.Title);
                        tenantList.Add(tenant);
                    }
                }
            }

            CollectionItems tenantCollection = new CollectionItems("Tenants", tenantList, "Title", "Resources\\Tenant.png");
            if (tenantList.Count > 0)
                tenantCollection.ItemColor = GetTreeItemColor(tenantList);

            e.Result = tenantCollection;
        }

        /// <summary>
        /// Builds the Database node. It always holds one entry for the database title, under the
        /// fixed identifier "DATABASE", and a Properties child for the translatable database
        /// properties. A property may have a companion property whose name adds "Prq", for example
        /// Caption and CaptionPrq; its value, when the parser accepts it, becomes the property's
        /// parser request.
        /// </summary>
        private void BuildDatabaseCollection(object sender, DoWorkEventArgs e)
        {
            ThreadParameter par = e.Argument as ThreadParameter;
            string addOn = par.AddOn;
            List<TranslatedObject> dbList = new List<TranslatedObject>();
            CollectionItems dbCollection = new CollectionItems("Database", dbList, "Title", "Resources\\Database.png");

            // Database title
            braraVio.Translation.Core.DatabaseObj database = new braraVio.Translation.Core.DatabaseObj(_database.Title, "DATABASE", _database.Title, _database.TitlePrq, _database);

            string prq = "";
            if (_database.TitlePrq != null)
                prq = _database.TitlePrq.Expression;

            database.BackgroundColor1 = ColorByExpression(database.BackgroundColor1, prq, _database.Title);

            dbList.Add(database);

            // DbProperties
            List<TranslatedObject> dbPropertyList = new List<TranslatedObject>();
            foreach (Interop.DbServer.Property prop in _database.Properties)
            {
                if (Tools.BelongToAddOn(prop.Name, addOn, _addOnList, false, false))
                {
                    if (Tools.IsPropertyTranslatable(prop.Name)) // ignore all other Porperties (e.g. $SIGNID etc)
                    {
                        ParserRequest p = null;
                        string parserRequest = "";
                        // IsItem is checked before indexing, so a property without a companion
                        // keeps an empty request and no parser request.
                        if (_database.Properties.IsItem(prop.Name + "Prq"))
                            parserRequest = _database.Properties[prop.Name + "Prq"].Value.ToString();

                        if (!string.IsNullOrEmpty(parserRequest) && ParserRequestExpressionIsValid(parserRequest))
                            p = _database.Parser.CreateRequest(parserRequest, OrgDbCreateRequestEnum.OrgDbCreateRequestEnumParameterDeclaration);

                        // Property entries are identified as "PROP.<name>", with the property
                        // value converted to text as their value.
                        braraVio.Translation.Core.DbProperty dbProperty = new braraVio.Translation.Core.DbProperty(prop.Name, "PROP." + prop.Name, prop.Value.ToString(), p, prop, _database);
                        // Only properties with a parser request are coloured; a plain value keeps
                        // the colour set by the DbProperty constructor.
                        if (dbProperty.Prq1 != null) dbProperty.BackgroundColor1 = ColorByExpression(dbProperty.BackgroundColor1, dbProperty.Prq1.Expression, "");
                        dbPropertyList.Add(dbProperty);
                    }
                }
            }

            if (dbPropertyList.Count > 0)
            {
                CollectionItems dbPropertyCollection = new CollectionItems("Properties", dbPropertyList, "Value", "Resources\\Property.png");
                dbPropertyCollection.ItemColor = GetTreeItemColor(dbPropertyList);
                dbCollection.Children.Add(dbPropertyCollection);
                dbCollection.ItemColor = GetColor(dbCollection.ItemColor, dbPropertyCollection.ItemColor);
            }
            // The final colour also takes in the database title entry, so a missing title
            // translation marks the whole node even when every property is done.
            dbCollection.ItemColor = GetColor(dbCollection.ItemColor, GetTreeItemColor(dbList));

            e.Result = dbCollection;
        }

        // true : expression is ok
        // false: expression is NOT parsable
        private bool ParserRequestExpressionIsValid(string expression)
        {
            // The column out-value is not used; any return value other than -1, including 0,
            // counts as not parsable.
            int errorColumn;
            int errorPosition = _database.Parser.CheckExpression(expression, out errorColumn);

            return errorPosition == -1;
        }

        /// <summary>
        /// Turns the controls of one form into TranslatedObject entries and returns them; tab
        /// strips recurse into their sub-forms. fcCollection is the same Form-Controls node at
        /// every depth, so every tab strip, including one nested inside a sub-form, is also added
        /// straight to its Children. allowNoPrefix is passed as the fourth argument of
        /// BelongToAddOn, and controls on sub-forms always get true.
        /// </summary>
        private List<TranslatedObject> AddFormControls(CollectionItems fcCollection, braraVio.Interop.Data.FormControls formControls, _Database database, string addOn, bool allowNoPrefix, string identifierPrefix)
        {
            // Control without TABs
            List<TranslatedObject> formControlList = new List<TranslatedObject>();

            foreach (braraVio.Interop.Data.FormControl formControlObj in formControls)
            {
                // Tab strips pass this filter whatever their name, so their sub-forms are still
                // examined; the sub-forms themselves are then filtered by name.
                if (Tools.BelongToAddOn(formControlObj.Name, addOn, _addOnList, allowNoPrefix, false) || formControlObj.Type == OrgDataControlTypesEnum.OrgDataControlOwnTabStrip)
                {
                    // By control type: check boxes, option, push and action buttons, information
                    // controls and bitmaps need a text, a text expression or a tooltip expression;
                    // labels are skipped; tab strips become nodes holding their sub-forms; every
                    // other type is kept only for its tooltip expression.
                    switch (formControlObj.Type)
                    {
                        case OrgDataControlTypesEnum.OrgDataControlCheckBox:
                        case OrgDataControlTypesEnum.OrgDataControlOptionButton:
                        case OrgDataControlTypesEnum.OrgDataControlPushButton:
                        case OrgDataControlTypesEnum.OrgDataControlInformationControl:
                        case OrgDataControlTypesEnum.OrgDataControlObjAktionButton:
                        case OrgDataControlTypesEnum.OrgDataControlBitmap:
                            {
                                try
                                {
                                    // Text and/or ToolTip expression or Text required

                                    if (!string.IsNullOrEmpty(formControlObj.Text) || formControlObj.ParserRequest != null || formControlObj.ToolTipParserRequest != null)
                                    {
                                        // Example: control Ok with ItemIndex 2 under the prefix
                                        // "FC.Order." gives the name "Ok(2)" and the identifier
                                        // "FC.Order.Ok(2)".
                                        string name = formControlObj.Name + "(" + formControlObj.ItemIndex + ")";
                                        string identifier = identifierPrefix + formControlObj.Name + "(" + formControlObj.ItemIndex + ")";
                                        braraVio.Translation.Core.FormControl formControl = new braraVio.Translation.Core.FormControl(name, identifier, formControlObj.Text, formControlObj.ParserRequest, formControlObj.ToolTipParserRequest, database, formControlObj);

                                        string prq = "";
                                        if (formControlObj.ParserRequest != null)
                                            prq = formControlObj.ParserRequest.Expression;

                                        // Colour 1 follows the text expression or, without one,
                                        // the plain text; colour 2 follows the tooltip expression
                                        // only.
                                        formControl.BackgroundColor1 = ColorByExpression(formControl.BackgroundColor1, prq, formControlObj.Text);

                                        if (formControlObj.ToolTipParserRequest != null)
                                            formControl.BackgroundColor2 = ColorByExpression(formControl.BackgroundColor2, formControlObj.ToolTipParserRequest.Expression, "");

                                        formControlList.Add(formControl);
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                break;
                            }
                        case OrgDataControlTypesEnum.OrgDataControlLabel:
                            {
                                break;
                            }
                        case OrgDataControlTypesEnum.OrgDataControlOwnTabStrip:
                            {
                                try
                                {
                                    // The strip is identified by the prefix plus its name, without
                                    // an index, for example "FC.Order.Tabs".
                                    braraVio.Translation.Core.FormControl tabStrip = new braraVio.Translation.Core.FormControl(formControlObj.Name, identifierPrefix + formControlObj.Name, formControlObj.ToolTipParserRequest, formControlObj, "Resources\\TabStrips.png");

                                    if (formControlObj.ToolTipParserRequest != null)
                                        tabStrip.BackgroundColor2 = ColorByExpression(tabStrip.BackgroundColor2, formControlObj.ToolTipParserRequest.Expression, "");

                                    List<TranslatedObject> subFormList = new List<TranslatedObject>();
                                    foreach (braraVio.Interop.Data.SubForm subForm in formControlObj.SubForms)
                                    {
                                        if (Tools.BelongToAddOn(subForm.Name, addOn, _addOnList, allowNoPrefix, false))
                                        {
                                            // Example: sub-form Page1 of strip Tabs under the
                                            // prefix "FC.Order." gives its controls the prefix
                                            // "FC.Order.Tabs.Page1." and the sub-form the
                                            // identifier "FC.Order.Tabs.Page1". A sub-form with no
                                            // collected controls is left out.
                                            List<TranslatedObject> controls = AddFormControls(fcCollection, subForm.FormControls, database, addOn, true, identifierPrefix + formControlObj.Name + "." + subForm.Name + ".");
                                            
                                            if (controls.Count > 0)
                                            {
                                                SubForm t = new SubForm(subForm.Name, identifierPrefix + formControlObj.Name + "." + subForm.Name, subForm.Title, subForm.TitlePrq, _database, subForm, controls, "Resources\\TabStrip.png");
                                                
                                                string prq = "";
                                                if (subForm.TitlePrq != null)
                                                    prq = subForm.TitlePrq.Expression;

                                                t.BackgroundColor1 = ColorByExpression(t.BackgroundColor1, prq, subForm.Title);

                                                // ItemColor reflects the sub-form's controls, while
                                                // its own title colour sits in BackgroundColor1 and
                                                // reaches the strip through GetTreeItemColor over
                                                // subFormList below.
                                                t.ItemColor = GetTreeItemColor(controls);

                                                subFormList.Add(t);
                                                tabStrip.Children.Add(t);
                                                tabStrip.ItemColor = GetColor(tabStrip.ItemColor, t.ItemColor);
                                            }
                                        }
                                    }

                                    // A strip without any kept sub-form is dropped entirely,
                                    // including its tooltip entry.
                                    if (subFormList.Count > 0)
                                    {
                                        tabStrip.TreeObjects = subFormList;
                                        tabStrip.ItemColor = GetColor(tabStrip.ItemColor, GetTreeItemColor(subFormList));

                                        // add Tab ("own TabStrip")
                                        formControlList.Add(tabStrip);

                                        // add Sub-Forms ("own Tabs")
                                        fcCollection.Children.Add(tabStrip);
                                        fcCollection.ItemColor = GetColor(fcCollection.ItemColor, tabStrip.ItemColor);   // because of FCs are on the same level as OwnTabs    
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                break;
                            }
                        default:
                            {
                                try
                                {
                                    // "ignore" FormControl if ToolTip has no Expression
                                    if (formControlObj.ToolTipParserRequest != null)
                                    {
                                        // Controls of other types are listed only for their
                                        // tooltip expression, so only BackgroundColor2 is set.
                                        string name = formControlObj.Name + "(" + formControlObj.ItemIndex + ")";
                                        string identifier = identifierPrefix + formControlObj.Name + "(" + formControlObj.ItemIndex + ")";
                                        braraVio.Translation.Core.FormControl formControl = new braraVio.Translation.Core.FormControl(name, identifier, formControlObj.ToolTipParserRequest, formControlObj);
                                        formControl.BackgroundColor2 = ColorByExpression(formControl.BackgroundColor2, formControlObj.ToolTipParserRequest.Expression, "");
                                        formControlList.Add(formControl);
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                                break;
                            }
                    }
                }
            }

            return formControlList;
        }

        /// <summary>
        /// Combines two colours by priority Warn, Translate, TranslateMaybe, Done: (Done,
        /// Translate) gives Translate and (Translate, Warn) gives Warn. Any pair matching none of
        /// the first three, including a null colour, yields Done.
        /// </summary>
        private string GetColor(string currentColor, string childColor)
        {
            if (currentColor == ObjColor.Warn || childColor == ObjColor.Warn)
                return ObjColor.Warn;

            if (currentColor == ObjColor.Translate || childColor == ObjColor.Translate)
                return ObjColor.Translate;

            if (currentColor == ObjColor.TranslateMaybe || childColor == ObjColor.TranslateMaybe)
                return ObjColor.TranslateMaybe;

            return ObjColor.Done;
        }

        #region Color Helper
        /// <summary>
        /// Returns the most urgent colour found among the entries' two background colours, in the
        /// same order as GetColor. Example: entries coloured Done, TranslateMaybe and Translate
        /// give Translate, and the first Warn ends the scan. A null or empty list gives Done, and
        /// an exception during the scan returns the colour reached so far.
        /// </summary>
        private string GetTreeItemColor(List<TranslatedObject> treeObjects)
        {
            string color = ObjColor.Done;

            if (treeObjects == null)
                return color;

            try
            {
                foreach (TranslatedObject item in treeObjects)
                {
                    if (item.BackgroundColor1 == ObjColor.Warn || item.BackgroundColor2 == ObjColor.Warn)
                    {
                        color = ObjColor.Warn;
                        break; // color stays until end
                    }
                    else if ((item.BackgroundColor1 == ObjColor.Translate || item.BackgroundColor2 == ObjColor.Translate) && color != ObjColor.Warn)
                    {
                        color = ObjColor.Translate;
                    }
                    else if ((item.BackgroundColor1 == ObjColor.TranslateMaybe || item.BackgroundColor2 == ObjColor.TranslateMaybe) && color != ObjColor.Warn && color != ObjColor.Translate)
                    {
                        color = ObjColor.TranslateMaybe;
                    }
                    else if (color != ObjColor.Warn && color != ObjColor.Translate && color != ObjColor.TranslateMaybe)
                    {
                        color = ObjColor.Done;
                    }
                }
            }
            catch
            {
            }

            return color;
        }

        /// <summary>
        /// The overload used throughout: the expression is searched for a Translation literal
        /// instead of being looked up whole as an identifier.
        /// </summary>
        private string ColorByExpression(string currentColor, string expression, string text)
        {
            return ColorByExpression(currentColor, expression, text, false);
        }

        /// <summary>
        /// Order of checks: with neither expression nor text the colour is unchanged. Without an
        /// expression, a text listed as unnecessary, bare or in quotes, gives Done. A missing
        /// translation gives Warn, and after that an expression or text listed as unnecessary gives
        /// Done; otherwise the current colour stays. Because the Warn check runs first, an
        /// expression on the list whose literal is not in the repository still gets Warn.
        /// </summary>
        private string ColorByExpression(string currentColor, string expression, string text, bool expressionAsIdentifier)
        {
            // no Expression and no EXpressionIdentifier
            if (string.IsNullOrEmpty(expression) && string.IsNullOrEmpty(text))
                return currentColor;

            // no Expression, but EXpressionIdentifier?
            if (string.IsNullOrEmpty(expression) && !string.IsNullOrEmpty(text))
                if (_translationUnnecessaryList.Contains(text) || _translationUnnecessaryList.Contains("\"" + text + "\"") )
                    return ObjColor.Done;

            // With expressionAsIdentifier true, the whole expression is looked up as one
            // identifier; an empty expression passes.
            if (expressionAsIdentifier)
            {
                if (!TranslationExistFindByIdentifier(expression))
                    return ObjColor.Warn;
            }
            else
            {
                if (!TranslationExist(expression))
                    return ObjColor.Warn;
            }

            if (!string.IsNullOrEmpty(expression))
                if (_translationUnnecessaryList.Contains(expression))
                    return ObjColor.Done;

            if (!string.IsNullOrEmpty(text))
                if (_translationUnnecessaryList.Contains(text) || _translationUnnecessaryList.Contains("\"" + text + "\""))
                    return ObjColor.Done;

            return currentColor;
        }

        /// <summary>
        /// Returns true for an empty expression or one without "Translation("; otherwise it looks
        /// up only the first literal. Example: in $Translation("Save","x"), "Translation(" starts
        /// at 1, so the literal starts at 1+13=14, just past the quote; the closing quote is at 18,
        /// giving a length of 18-1-13=4 and the literal Save, with or without further arguments.
        /// </summary>
        private bool TranslationExist(string expression)
        {
            if (string.IsNullOrEmpty(expression))
                return true; // no expression? ok
            
            // find first literal, ignore literals behind first ',' of Translation Expression

            try
            {
                if (expression.Contains("Translation("))
                {

                    int pos = expression.IndexOf("Translation(");
                    string firstliteral = expression.Substring(pos + 13, expression.IndexOf("\"", pos + 13) - pos - 13);

                    // check literal...
                    return TranslationExistFindByIdentifier(firstliteral);
                }

                // Translation not started with $Translation("
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// An empty identifier counts as translated; otherwise the result is the repository's
        /// FindByIdentifier answer, called with false as its second argument, and any exception is
        /// passed on to the caller.
        /// </summary>
        private bool TranslationExistFindByIdentifier(string identifier)
        {
            if (String.IsNullOrEmpty(identifier))
                return true; // no expression? ok

            try
            {
                if (_dbRepository.FindByIdentifier(identifier, false))
                    return true;

                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #endregion


    }
}
