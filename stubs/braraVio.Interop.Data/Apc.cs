// Stand-in for the host application's data layer (braraVio.Interop.Data): the VBA host object
// behind Application.Apc; see README "Stand-ins". Only Projects[1].VBProject is used, which gives the
// database's VBA project; the other members of the BRADAVAN interfaces are not.
using System;
using System.Collections;
using BRADAVAN;
using static braraVio.Interop.Data.Unused;

namespace braraVio.Interop.Data
{
    internal static class Unused
    {
        internal static NotImplementedException Nie()
        {
            return new NotImplementedException();
        }
    }

    internal class VbaHost : Apc
    {
        private readonly VbaHostProjects _projects;

        internal VbaHost(Microsoft.Vbe.Interop.VBProject vbProject)
        {
            _projects = new VbaHostProjects(new VbaHostProject(vbProject));
        }

        public IApcProjects Projects
        {
            get { return _projects; }
        }

        /// <summary>
        /// In this stub every IApc member below, and adding or removing a handler on any ApcEvents
        /// event, throws NotImplementedException; the host's own VBA object serves these calls.
        /// </summary>
        void IApc.let_ApplicationObject(object ppApplicationObject) => throw Nie();
        string IApc.Format(object Expression, string Format, short firstdayofweek, short firstweekofyear) => throw Nie();
        void IApc.BeginModalDialog() => throw Nie();
        void IApc.EndModalDialog() => throw Nie();
        void IApc.Break() => throw Nie();
        bool IApc.End() => throw Nie();
        void IApc.RegisterExtenderClass(string ClassName) => throw Nie();
        void IApc.ShowError(int Error) => throw Nie();
        Scopes IApc.CreateScopes(bool AutoFill) => throw Nie();
        int IApc.AdviseApcEvents(IApcEvents EventSink) => throw Nie();
        void IApc.UnadviseApcEvents(int Cookie) => throw Nie();
        int IApc.AdviseLegacyEvents(IApcLegacyEvents LegacyEvents) => throw Nie();
        void IApc.UnadviseLegacyEvents(int Cookie) => throw Nie();
        AxSecurityLevel IApc.ShowSecurityLevelDialog() => throw Nie();
        void IApc.SupportDesigner(string ClsidDesigner, bool Supported) => throw Nie();
        bool IApc.CanTerminate() => throw Nie();
        void IApc.PreTerminate() => throw Nie();
        void IApc.AddMTProjectType(string Name, string RegistryPath, string HostObjectName, string HostApplicationName, int MajorVersion, int MinorVersion, bool AllowCommandLineExecution) => throw Nie();
        event ApcEvents_BeforeRunEventHandler ApcEvents_Event.BeforeRun { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_AfterRunEventHandler ApcEvents_Event.AfterRun { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_BeforePauseEventHandler ApcEvents_Event.BeforePause { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_AfterPauseEventHandler ApcEvents_Event.AfterPause { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_BeforeModalDialogEventHandler ApcEvents_Event.BeforeModalDialog { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_AfterModalDialogEventHandler ApcEvents_Event.AfterModalDialog { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_ActivateEventHandler ApcEvents_Event.Activate { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_NameChangeEventHandler ApcEvents_Event.NameChange { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_OpenProjectEventHandler ApcEvents_Event.OpenProject { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_ShowHelpEventHandler ApcEvents_Event.ShowHelp { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_FindFileEventHandler ApcEvents_Event.FindFile { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_CreateMacroEventHandler ApcEvents_Event.CreateMacro { add => throw Nie(); remove => throw Nie(); }
        event ApcEvents_HostCheckReferenceEventHandler ApcEvents_Event.HostCheckReference { add => throw Nie(); remove => throw Nie(); }
    }

    /// <summary>The host's projects: the database's project is the only one, at index 1.</summary>
    internal class VbaHostProjects : IApcProjects
    {
        private readonly Project[] _projects;

        internal VbaHostProjects(params Project[] projects)
        {
            _projects = projects;
        }

        public Project this[object Index]
        {
            get { return _projects[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return _projects.GetEnumerator();
        }

        Project IApcProjects.Add(AxProjectFlag ProjectFlags, string ProjectName) => throw Nie();
        void IApcProjects.Close() => throw Nie();
        Project IApcProjects.Open(AxProjectFlag Flags, Storage Storage, object ProjectItemCollection) => throw Nie();
    }

    internal class VbaHostProject : Project
    {
        internal VbaHostProject(Microsoft.Vbe.Interop.VBProject vbProject)
        {
            VBProject = vbProject;
        }

        public VBIDE.VBProject VBProject { get; }

        event ApcProjectEvents_ResetEventHandler ApcProjectEvents_Event.Reset { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_SaveEventHandler ApcProjectEvents_Event.Save { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ProjectItemCreatedEventHandler ApcProjectEvents_Event.ProjectItemCreated { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ProjectItemDeleteEventHandler ApcProjectEvents_Event.ProjectItemDelete { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ModeChangeEventHandler ApcProjectEvents_Event.ModeChange { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_NameChangeEventHandler ApcProjectEvents_Event.NameChange { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ProcedureAddEventHandler ApcProjectEvents_Event.ProcedureAdd { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ProcedureDeleteEventHandler ApcProjectEvents_Event.ProcedureDelete { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ModuleChangeEventHandler ApcProjectEvents_Event.ModuleChange { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_OpenProjectItemEventHandler ApcProjectEvents_Event.OpenProjectItem { add => throw Nie(); remove => throw Nie(); }
        event ApcProjectEvents_ModuleDirtyChangeEventHandler ApcProjectEvents_Event.ModuleDirtyChange { add => throw Nie(); remove => throw Nie(); }
        void IApcProject.Save(bool ForceSave) => throw Nie();
        void IApcProject.SaveAs(Storage Storage) => throw Nie();
        void IApcProject.SaveCopyAs(Storage Storage) => throw Nie();
        void IApcProject.SaveCompleted(bool SaveSucceeded) => throw Nie();
        object IApcProject.Run(string ModuleName, string Name, ref object[] Arguments) => throw Nie();
        bool IApcProject.Compile() => throw Nie();
        void IApcProject.ExecuteLine(string ExecuteText) => throw Nie();
        bool IApcProject.ParseLine(string ParseText) => throw Nie();
        void IApcProject.Close(bool SaveChanges) => throw Nie();
        int IApcProject.AdviseProjectEvents(IApcProjectEvents EventSink) => throw Nie();
        void IApcProject.UnadviseProjectEvents(int Cookie) => throw Nie();
        Scopes IApcProject.CreateScopes(bool AutoFill) => throw Nie();
        void IApcProject.ChangeUserProtection(bool Protected, string Password) => throw Nie();
    }
}
