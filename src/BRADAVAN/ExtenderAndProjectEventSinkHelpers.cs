/*
 * Receives events raised by the host's extender and project objects and relays each one to a .NET
 * delegate. Each project event method reads its matching public delegate field once and, if it is
 * non-null, invokes it with the event's arguments unchanged; a null field drops the event
 * silently. Code in the same assembly creates the helpers, assigns the delegate fields and stores
 * a cookie in m_dwCookie, so no event reaches a handler until its field has been set.
 */
namespace BRADAVAN
{
    /// <summary>
    /// ClassInterfaceType.None means COM sees this class only through the interfaces it implements,
    /// and FHidden keeps it out of type library browsers; the project sink below carries the same
    /// pair.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ApcExtenderEvents_SinkHelper : ApcExtenderEvents
    {
        /// <summary>
        /// Public so the code that registers the sink can write the cookie it receives and read it
        /// back later; it holds zero until then.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create the sink; the constructor sets
        /// nothing but the cookie.
        /// </summary>
        internal ApcExtenderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ApcProjectEvents_SinkHelper : ApcProjectEvents
    {
        /// <summary>
        /// Copying the field into a local before the null test means a handler cleared between the
        /// check and the call cannot cause a NullReferenceException; every method below uses the
        /// same pattern. If the delegate combines several handlers, they run in order, and an
        /// exception from one stops the rest and propagates back to the caller of Reset.
        /// </summary>
        public void Reset()
        {
            ApcProjectEvents_ResetEventHandler apcProjectEvents_ResetEventHandler = this.m_ResetDelegate;
            if (apcProjectEvents_ResetEventHandler != null)
            {
                apcProjectEvents_ResetEventHandler.Invoke();
                return;
            }
        }

        public void Save()
        {
            ApcProjectEvents_SaveEventHandler apcProjectEvents_SaveEventHandler = this.m_SaveDelegate;
            if (apcProjectEvents_SaveEventHandler != null)
            {
                apcProjectEvents_SaveEventHandler.Invoke();
                return;
            }
        }

        /// <summary>
        /// projectItem is handed over exactly as received, with no null check, so handlers must
        /// cope with whatever reference the host passes.
        /// </summary>
        public void ProjectItemCreated(ProjectItem projectItem)
        {
            ApcProjectEvents_ProjectItemCreatedEventHandler apcProjectEvents_ProjectItemCreatedEventHandler = this.m_ProjectItemCreatedDelegate;
            if (apcProjectEvents_ProjectItemCreatedEventHandler != null)
            {
                apcProjectEvents_ProjectItemCreatedEventHandler.Invoke(projectItem);
                return;
            }
        }

        public void ProjectItemDelete(ProjectItem projectItem)
        {
            ApcProjectEvents_ProjectItemDeleteEventHandler apcProjectEvents_ProjectItemDeleteEventHandler = this.m_ProjectItemDeleteDelegate;
            if (apcProjectEvents_ProjectItemDeleteEventHandler != null)
            {
                apcProjectEvents_ProjectItemDeleteEventHandler.Invoke(projectItem);
                return;
            }
        }

        /// <summary>
        /// mode is forwarded as is; nothing here checks it against the values AxProjectMode
        /// defines.
        /// </summary>
        public void ModeChange(AxProjectMode mode)
        {
            ApcProjectEvents_ModeChangeEventHandler apcProjectEvents_ModeChangeEventHandler = this.m_ModeChangeDelegate;
            if (apcProjectEvents_ModeChangeEventHandler != null)
            {
                apcProjectEvents_ModeChangeEventHandler.Invoke(mode);
                return;
            }
        }

        public void NameChange(ProjectItem projectItem, string oldName)
        {
            ApcProjectEvents_NameChangeEventHandler apcProjectEvents_NameChangeEventHandler = this.m_NameChangeDelegate;
            if (apcProjectEvents_NameChangeEventHandler != null)
            {
                apcProjectEvents_NameChangeEventHandler.Invoke(projectItem, oldName);
                return;
            }
        }

        public void ProcedureAdd(Procedure procedure)
        {
            ApcProjectEvents_ProcedureAddEventHandler apcProjectEvents_ProcedureAddEventHandler = this.m_ProcedureAddDelegate;
            if (apcProjectEvents_ProcedureAddEventHandler != null)
            {
                apcProjectEvents_ProcedureAddEventHandler.Invoke(procedure);
                return;
            }
        }

        public void ProcedureDelete(ProjectItem projectItem, string procedureName, AxProcedureType procedureType)
        {
            ApcProjectEvents_ProcedureDeleteEventHandler apcProjectEvents_ProcedureDeleteEventHandler = this.m_ProcedureDeleteDelegate;
            if (apcProjectEvents_ProcedureDeleteEventHandler != null)
            {
                apcProjectEvents_ProcedureDeleteEventHandler.Invoke(projectItem, procedureName, procedureType);
                return;
            }
        }

        public void ModuleChange(ProjectItem projectItem)
        {
            ApcProjectEvents_ModuleChangeEventHandler apcProjectEvents_ModuleChangeEventHandler = this.m_ModuleChangeDelegate;
            if (apcProjectEvents_ModuleChangeEventHandler != null)
            {
                apcProjectEvents_ModuleChangeEventHandler.Invoke(projectItem);
                return;
            }
        }

        /// <summary>
        /// Because item is passed by ref, a handler may replace it, and the caller sees the new
        /// reference after return; with no handler set, item stays as the caller passed it. id is
        /// forwarded without interpretation.
        /// </summary>
        public void OpenProjectItem(string name, int id, ref object item)
        {
            ApcProjectEvents_OpenProjectItemEventHandler apcProjectEvents_OpenProjectItemEventHandler = this.m_OpenProjectItemDelegate;
            if (apcProjectEvents_OpenProjectItemEventHandler != null)
            {
                apcProjectEvents_OpenProjectItemEventHandler.Invoke(name, id, ref item);
                return;
            }
        }

        /// <summary>
        /// Both true and false reach handlers through this one delegate, so a handler must branch
        /// on isDirty itself.
        /// </summary>
        public void ModuleDirtyChange(ProjectItem projectItem, bool isDirty)
        {
            ApcProjectEvents_ModuleDirtyChangeEventHandler apcProjectEvents_ModuleDirtyChangeEventHandler = this.m_ModuleDirtyChangeDelegate;
            if (apcProjectEvents_ModuleDirtyChangeEventHandler != null)
            {
                apcProjectEvents_ModuleDirtyChangeEventHandler.Invoke(projectItem, isDirty);
                return;
            }
        }

        /// <summary>
        /// Every delegate field starts null, so each event method does nothing until a handler is
        /// assigned; plain assignment replaces any earlier handler, while += keeps it and adds
        /// another.
        /// </summary>
        internal ApcProjectEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ResetDelegate = null;
            this.m_SaveDelegate = null;
            this.m_ProjectItemCreatedDelegate = null;
            this.m_ProjectItemDeleteDelegate = null;
            this.m_ModeChangeDelegate = null;
            this.m_NameChangeDelegate = null;
            this.m_ProcedureAddDelegate = null;
            this.m_ProcedureDeleteDelegate = null;
            this.m_ModuleChangeDelegate = null;
            this.m_OpenProjectItemDelegate = null;
            this.m_ModuleDirtyChangeDelegate = null;
        }

        /// <summary>
        /// These are public fields rather than events, so any code holding the sink can overwrite
        /// or clear a handler, and no lock guards reads or writes.
        /// </summary>
        public ApcProjectEvents_ResetEventHandler m_ResetDelegate;
        public ApcProjectEvents_SaveEventHandler m_SaveDelegate;
        public ApcProjectEvents_ProjectItemCreatedEventHandler m_ProjectItemCreatedDelegate;
        public ApcProjectEvents_ProjectItemDeleteEventHandler m_ProjectItemDeleteDelegate;
        public ApcProjectEvents_ModeChangeEventHandler m_ModeChangeDelegate;
        public ApcProjectEvents_NameChangeEventHandler m_NameChangeDelegate;
        public ApcProjectEvents_ProcedureAddEventHandler m_ProcedureAddDelegate;
        public ApcProjectEvents_ProcedureDeleteEventHandler m_ProcedureDeleteDelegate;
        public ApcProjectEvents_ModuleChangeEventHandler m_ModuleChangeDelegate;
        public ApcProjectEvents_OpenProjectItemEventHandler m_OpenProjectItemDelegate;
        public ApcProjectEvents_ModuleDirtyChangeEventHandler m_ModuleDirtyChangeDelegate;

        /// <summary>
        /// Same cookie slot as the extender sink, zero from construction until the registering code
        /// stores a value.
        /// </summary>
        public int m_dwCookie;
    }
}
