/*
 * Receives callbacks from the host's control, project item and application event sources and hands
 * each one to a .NET delegate. Every event method copies its matching public delegate field into a
 * local once. If that local is non-null, it calls it with the arguments unchanged; otherwise it
 * returns without effect. The constructors are internal, so only code in this assembly creates
 * these sinks, and that code assigns the delegate fields and stores a value in m_dwCookie, which
 * is zero from construction. ref parameters are passed straight through, so a handler's writes
 * reach the COM caller.
 */
using System.Runtime.InteropServices;

namespace BRADAVAN
{
    /// <summary>
    /// ClassInterfaceType.None exposes the sink to COM only through the interfaces it implements,
    /// and FHidden keeps it out of type library browsers; both other sinks below carry the same
    /// pair.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApcControlEvents_SinkHelper : ApcControlEvents
    {
        /// <summary>
        /// This is a public field rather than an event, so any holder of the sink can replace or
        /// clear the handler with plain assignment or add one with +=, and no lock guards it.
        /// </summary>
        public ApcControlEvents_ActivateEventHandler m_ActivateDelegate;
        /// <summary>
        /// Zero until code in this assembly stores a value; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;

        public void Activate()
        {
            // Reading the field once into a local means a handler cleared between the null test
            // and the call cannot cause a NullReferenceException; every event method in these
            // sinks uses the same pattern.
            ApcControlEvents_ActivateEventHandler activateEvent = this.m_ActivateDelegate;
            if (activateEvent != null)
            {
                activateEvent();
            }
        }

        internal ApcControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ActivateDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApcProjectItemEvents_SinkHelper : ApcProjectItemEvents
    {
        /// <summary>
        /// Each of the five fields backs the event method of the same name, and a null field drops
        /// that event without notice.
        /// </summary>
        public ApcProjectItemEvents_ViewEventHandler m_ViewDelegate;
        public ApcProjectItemEvents_ActivateEventHandler m_ActivateDelegate;
        public ApcProjectItemEvents_CreateInstanceEventHandler m_CreateInstanceDelegate;
        public ApcProjectItemEvents_ReleaseInstancesEventHandler m_ReleaseInstancesDelegate;
        public ApcProjectItemEvents_InstanceCreatedEventHandler m_InstanceCreatedDelegate;
        public int m_dwCookie;

        public void View()
        {
            ApcProjectItemEvents_ViewEventHandler viewEvent = this.m_ViewDelegate;
            if (viewEvent != null)
            {
                viewEvent();
            }
        }

        public void Activate()
        {
            ApcProjectItemEvents_ActivateEventHandler activateEvent = this.m_ActivateDelegate;
            if (activateEvent != null)
            {
                activateEvent();
            }
        }

        /// <summary>
        /// instance is passed by ref, so a handler may assign a new object and the caller sees it
        /// after return; with no handler set, the caller's reference stays as passed.
        /// </summary>
        public void CreateInstance(ref object instance)
        {
            ApcProjectItemEvents_CreateInstanceEventHandler createInstanceEvent = this.m_CreateInstanceDelegate;
            if (createInstanceEvent != null)
            {
                // When several handlers are combined, they all share the same ref variable, so a
                // later handler sees what an earlier one stored and the last write is what
                // returns.
                createInstanceEvent(ref instance);
            }
        }

        public void ReleaseInstances()
        {
            ApcProjectItemEvents_ReleaseInstancesEventHandler releaseInstancesEvent = this.m_ReleaseInstancesDelegate;
            if (releaseInstancesEvent != null)
            {
                releaseInstancesEvent();
            }
        }

        /// <summary>
        /// Unlike CreateInstance, instance is passed by value here, so a handler can act on the
        /// object but cannot replace the caller's reference.
        /// </summary>
        public void InstanceCreated(object instance)
        {
            ApcProjectItemEvents_InstanceCreatedEventHandler instanceCreatedEvent = this.m_InstanceCreatedDelegate;
            if (instanceCreatedEvent != null)
            {
                instanceCreatedEvent(instance);
            }
        }

        internal ApcProjectItemEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ViewDelegate = null;
            this.m_ActivateDelegate = null;
            this.m_CreateInstanceDelegate = null;
            this.m_ReleaseInstancesDelegate = null;
            this.m_InstanceCreatedDelegate = null;
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ApcEvents_SinkHelper : ApcEvents
    {
        /// <summary>
        /// There are thirteen delegate fields, one per event method below, and each is null from
        /// the constructor until code assigns it.
        /// </summary>
        public ApcEvents_BeforeRunEventHandler m_BeforeRunDelegate;
        public ApcEvents_AfterRunEventHandler m_AfterRunDelegate;
        public ApcEvents_BeforePauseEventHandler m_BeforePauseDelegate;
        public ApcEvents_AfterPauseEventHandler m_AfterPauseDelegate;
        public ApcEvents_BeforeModalDialogEventHandler m_BeforeModalDialogDelegate;
        public ApcEvents_AfterModalDialogEventHandler m_AfterModalDialogDelegate;
        public ApcEvents_ActivateEventHandler m_ActivateDelegate;
        public ApcEvents_NameChangeEventHandler m_NameChangeDelegate;
        public ApcEvents_OpenProjectEventHandler m_OpenProjectDelegate;
        public ApcEvents_ShowHelpEventHandler m_ShowHelpDelegate;
        public ApcEvents_FindFileEventHandler m_FindFileDelegate;
        public ApcEvents_CreateMacroEventHandler m_CreateMacroDelegate;
        public ApcEvents_HostCheckReferenceEventHandler m_HostCheckReferenceDelegate;
        public int m_dwCookie;

        public void BeforeRun()
        {
            ApcEvents_BeforeRunEventHandler beforeRunEvent = this.m_BeforeRunDelegate;
            if (beforeRunEvent != null)
            {
                beforeRunEvent();
            }
        }

        public void AfterRun()
        {
            ApcEvents_AfterRunEventHandler afterRunEvent = this.m_AfterRunDelegate;
            if (afterRunEvent != null)
            {
                afterRunEvent();
            }
        }

        public void BeforePause()
        {
            ApcEvents_BeforePauseEventHandler beforePauseEvent = this.m_BeforePauseDelegate;
            if (beforePauseEvent != null)
            {
                beforePauseEvent();
            }
        }

        public void AfterPause()
        {
            ApcEvents_AfterPauseEventHandler afterPauseEvent = this.m_AfterPauseDelegate;
            if (afterPauseEvent != null)
            {
                afterPauseEvent();
            }
        }

        /// <summary>
        /// project is forwarded with no null check, so handlers must cope with whatever reference
        /// the COM caller passes.
        /// </summary>
        public void BeforeModalDialog(Project project)
        {
            ApcEvents_BeforeModalDialogEventHandler beforeModalDialogEvent = this.m_BeforeModalDialogDelegate;
            if (beforeModalDialogEvent != null)
            {
                beforeModalDialogEvent(project);
            }
        }

        public void AfterModalDialog(Project project)
        {
            ApcEvents_AfterModalDialogEventHandler afterModalDialogEvent = this.m_AfterModalDialogDelegate;
            if (afterModalDialogEvent != null)
            {
                afterModalDialogEvent(project);
            }
        }

        /// <summary>
        /// activate travels in and out. If the caller passes true and the handler sets it to false,
        /// the caller reads false after return; with no handler, it stays true.
        /// </summary>
        public void Activate(ref bool activate)
        {
            ApcEvents_ActivateEventHandler activateEvent = this.m_ActivateDelegate;
            if (activateEvent != null)
            {
                activateEvent(ref activate);
            }
        }

        public void NameChange(Project project, string oldName)
        {
            ApcEvents_NameChangeEventHandler nameChangeEvent = this.m_NameChangeDelegate;
            if (nameChangeEvent != null)
            {
                nameChangeEvent(project, oldName);
            }
        }

        /// <summary>
        /// Only project is by ref, while projectFileName and referencingProject go in by value. A
        /// handler can supply the project object by assigning project, and a null field leaves it
        /// as the caller passed it.
        /// </summary>
        public void OpenProject(string projectFileName, Project referencingProject, ref Project project)
        {
            ApcEvents_OpenProjectEventHandler openProjectEvent = this.m_OpenProjectDelegate;
            if (openProjectEvent != null)
            {
                openProjectEvent(projectFileName, referencingProject, ref project);
            }
        }

        /// <summary>
        /// command and commandData are forwarded without interpretation, and only showHelp comes
        /// back, carrying whatever the handler last stored.
        /// </summary>
        public void ShowHelp(string helpFileName, int command, int commandData, bool isWinHelp, ref bool showHelp)
        {
            ApcEvents_ShowHelpEventHandler showHelpEvent = this.m_ShowHelpDelegate;
            if (showHelpEvent != null)
            {
                showHelpEvent(helpFileName, command, commandData, isWinHelp, ref showHelp);
            }
        }

        /// <summary>
        /// fullPath is the only output: a handler writes its result here, and with no handler the
        /// caller's initial value returns unchanged.
        /// </summary>
        public void FindFile(string fileName, ref string fullPath)
        {
            ApcEvents_FindFileEventHandler findFileEvent = this.m_FindFileDelegate;
            if (findFileEvent != null)
            {
                findFileEvent(fileName, ref fullPath);
            }
        }

        public void CreateMacro(string procedureName, Scope currentScope, string description, ref bool created)
        {
            ApcEvents_CreateMacroEventHandler createMacroEvent = this.m_CreateMacroDelegate;
            if (createMacroEvent != null)
            {
                createMacroEvent(procedureName, currentScope, description, ref created);
            }
        }

        /// <summary>
        /// Both version numbers travel in and out. For example, passing majorVersion 2 and
        /// minorVersion 0 and having the handler store 3 and 1 leaves the caller holding 3 and 1.
        /// </summary>
        public void HostCheckReference(bool saving, string libraryGuid, ref int majorVersion, ref int minorVersion)
        {
            ApcEvents_HostCheckReferenceEventHandler hostCheckReferenceEvent = this.m_HostCheckReferenceDelegate;
            if (hostCheckReferenceEvent != null)
            {
                // An exception thrown by a handler is not caught here, so it stops any later
                // combined handlers and propagates back to the COM caller.
                hostCheckReferenceEvent(saving, libraryGuid, ref majorVersion, ref minorVersion);
            }
        }

        internal ApcEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BeforeRunDelegate = null;
            this.m_AfterRunDelegate = null;
            this.m_BeforePauseDelegate = null;
            this.m_AfterPauseDelegate = null;
            this.m_BeforeModalDialogDelegate = null;
            this.m_AfterModalDialogDelegate = null;
            this.m_ActivateDelegate = null;
            this.m_NameChangeDelegate = null;
            this.m_OpenProjectDelegate = null;
            this.m_ShowHelpDelegate = null;
            this.m_FindFileDelegate = null;
            this.m_CreateMacroDelegate = null;
            this.m_HostCheckReferenceDelegate = null;
        }
    }
}
