// Stand-in for the host application's data layer (braraVio.Interop.Data); see README "Stand-ins".
// The application data (workspace groups, workspaces, table layouts) lives in memory: a test fills
// the collections; the VBA project of the database is a Microsoft.Vbe.Interop.VBProject.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using braraVio.Interop.DbServer;
using Microsoft.Vbe.Interop;

namespace braraVio.Interop.Data
{
    public enum OrgDataModeEnum
    {
        OrgDataWrite = 1
    }

    /// <summary>
    /// Kinds of form control. Three naming families are in use; names of the same kind share a value
    /// (e.g. the control holding subforms: OrgDataControlOwnTabStrip, OrgDataSheet, OrgDataFormControl).
    /// </summary>
    public enum OrgDataControlTypesEnum
    {
        OrgDataLabelTextControl = 0,
        OrgDataText = 0,
        OrgDataControlLabel = 0,
        OrgDataLabelTageControl = 1,
        OrgDataLabelNumberControl = 2,
        OrgDataField = 3,
        OrgDataControlCheckBox = 4,
        OrgDataControlOptionButton = 5,
        OrgDataControlPushButton = 6,
        OrgDataDBCommand = 6,
        OrgDataGroupFrameControl = 7,
        OrgDataControlBitmap = 8,
        OrgDataPicture = 8,
        OrgDataControlOwnTabStrip = 9,
        OrgDataSheet = 9,
        OrgDataFormControl = 9,
        OrgDataTabStrip = 10,
        OrgDataMultiColumn = 11,
        OrgDataHTMLViewer = 12,
        OrgDataHTMLViewerOnly = 13,
        OrgDataResultListControl = 14,
        OrgDataVbaComponentControl = 15,
        OrgDataResultTreeControl = 16,
        OrgDataIconListControl = 17,
        OrgDataControlInformationControl = 18,
        OrgDataControlObjAktionButton = 19
    }

    public interface Application
    {
        void UseDatabase(Database database);
        Database Database { get; }
        OrgDataModeEnum Mode { get; set; }
        WorkspaceGroups WorkspaceGroups { get; }
        Workspaces Workspaces { get; }
        TableLayouts TableLayouts { get; }
        VbModules VbModules { get; }
        /// <summary>The VBA host (a BRADAVAN.Apc) holding the database's VBA project as Projects[1].</summary>
        object Apc { get; }
        object ApcObject { get; }
        void SaveVba();
        void WriteAppData();
    }

    /// <summary>
    /// <c>new ApplicationClass()</c> starts with an empty VBA project; <c>new ApplicationClass(vbProject)</c>
    /// uses the given one. UseDatabase binds the database.
    /// </summary>
    public class ApplicationClass : Application
    {
        private readonly VBProject _vbProject;
        private readonly VbaHost _apc;

        public ApplicationClass() : this(new VBProject())
        {
        }

        public ApplicationClass(VBProject vbProject)
        {
            _vbProject = vbProject;
            _apc = new VbaHost(vbProject);
            VbModules = new VbModules(vbProject);
        }

        public Database Database { get; private set; }
        public OrgDataModeEnum Mode { get; set; }
        public WorkspaceGroups WorkspaceGroups { get; } = new WorkspaceGroups();
        public Workspaces Workspaces { get; } = new Workspaces();
        public TableLayouts TableLayouts { get; } = new TableLayouts();
        public VbModules VbModules { get; }
        public object Apc
        {
            get { return _apc; }
        }
        public object ApcObject
        {
            get { return _apc; }
        }

        public void UseDatabase(Database database)
        {
            Database = database;
        }

        /// <summary>Stores the VBA project: every module counts as saved afterwards.</summary>
        public void SaveVba()
        {
            foreach (VBComponent component in _vbProject.VBComponents)
                component.Saved = true;
        }

        /// <summary>The application data are the live objects above; there is nothing further to write.</summary>
        public void WriteAppData()
        {
        }
    }

    /// <summary>The modules of the database's VBA project.</summary>
    public class VbModules
    {
        private readonly VBProject _vbProject;

        internal VbModules(VBProject vbProject)
        {
            _vbProject = vbProject;
        }

        public bool IsItem(string name)
        {
            return _vbProject.VBComponents.Cast<VBComponent>().Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds the module stored in the file as a new, unsaved module named <paramref name="name"/>.</summary>
        public void ImportFromFile(string name, string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("Module file not found.", fileName);
            _vbProject.VBComponents.Add(new VBComponent(name)).Saved = false;
        }
    }

    public class WorkspaceGroup
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
    }

    public class Workspace
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
    }

    public class TableLayout
    {
        public string Name { get; set; }
        public FormControls FormControls { get; } = new FormControls();
        public ListColumns ListColumns { get; } = new ListColumns();
    }

    public class FormControl
    {
        public string Name { get; set; }
        public OrgDataControlTypesEnum Type { get; set; }
        public string Text { get; set; }
        public int ItemIndex { get; set; }
        public ParserRequest ParserRequest { get; set; }
        public ParserRequest ToolTipParserRequest { get; set; }
        /// <summary>Filled for the control holding subforms (OrgDataFormControl).</summary>
        public SubForms SubForms { get; } = new SubForms();
    }

    public class SubForm
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
        public FormControls FormControls { get; } = new FormControls();
    }

    public class ListColumn
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int ItemIndex { get; set; }
        public ParserRequest TitlePrq { get; set; }
    }

    public class WorkspaceGroups : Collection<WorkspaceGroup> { }
    public class Workspaces : Collection<Workspace> { }
    public class TableLayouts : Collection<TableLayout> { }
    public class FormControls : Collection<FormControl> { }
    public class SubForms : Collection<SubForm> { }
    public class ListColumns : Collection<ListColumn> { }
}
