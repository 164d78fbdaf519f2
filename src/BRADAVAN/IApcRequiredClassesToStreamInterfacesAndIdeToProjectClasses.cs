/*
 * Adds further managed COM declarations: dual interfaces for required-class collections, scopes,
 * storages and streams, an IUnknown-only site interface, and ComImport classes that bind managed
 * types to COM class ids. Interfaces here that omit InterfaceType are treated as dual by the
 * runtime, and their member order still fixes vtable slots. Each class uses
 * ClassInterfaceType.None and declares virtual extern InternalCall members, so calls and events
 * are routed by the runtime to the COM object instead of to managed bodies. Creating one with new
 * triggers COM activation of the class id given in its Guid attribute, and ProjectClass implements
 * the IApcProject contract declared beside it.
 */
namespace BRADAVAN
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// The class id comes in two forms here: Add takes it as a BSTR string, while get_ItemByClsid
    /// and _Add take a Guid by reference, which maps to a native REFCLSID.
    /// </summary>
    [ComImport, Guid("961900FE-F16B-44A2-8BD9-D84E24B26E4D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IApcRequiredClasses : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60010005)]
        RequiredClass get_ItemByClsid([In] ref Guid clsid);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        RequiredClass Add([MarshalAs(UnmanagedType.BStr), In] string clsid);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)]
        RequiredClass _Add([In] ref Guid clsid);
    }

    /// <summary>
    /// let_ProjectItems follows the COM property-put naming pattern, but C# callers still invoke it
    /// as a method. The value is marshaled as an IDispatch pointer.
    /// </summary>
    [ComImport, Guid("14806B15-3A6D-4035-9193-086E36E540B9"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IApcScope
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x60010002)]
        void let_ProjectItems([MarshalAs(UnmanagedType.IDispatch), In] object ppProjectItems);
    }

    [ComImport, Guid("424F8008-AF1E-4E67-945A-0E928664F707"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IApcScopes : IEnumerable
    {
        /// <summary>
        /// ProjectItems crosses as a by-reference SAFEARRAY of VARIANTs, and ScopeName as a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        Scope Add([MarshalAs(UnmanagedType.BStr), In] string ScopeName, [In] ref object[] ProjectItems);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)]
        void CallMacro([MarshalAs(UnmanagedType.BStr), In] string MacroName);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// IUnknown-only and without DispIds, so the order of these members is the vtable layout; a
    /// managed implementation must keep it unchanged.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FRestricted), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C6F688A1-2128-41FF-B3B0-7C50D79A5204")]
    public interface IApcSite
    {
        /// <summary>
        /// The answer comes back through the by-reference int rather than a return value, so the
        /// caller reads its own variable after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void ContinueIdle(ref int pbContinue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void DoIdle();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void EnterModalState();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void LeaveModalState();
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LostActivation();
        /// <summary>
        /// LoopReason is passed by value, and pbAborted is written back through the reference like
        /// pbContinue above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void PushMessageLoop(AxMessageLoopReason LoopReason, ref int pbAborted);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        void ShutDown();
    }

    [ComImport, Guid("166E02DB-7419-41E5-BEA4-84BA22D5E67F"), DefaultMember("Name"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface IApcStorage
    {
        /// <summary>
        /// DateTime parameters marshal as OLE Automation DATE values by default, here and in
        /// SetLastModifiedDate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000a)]
        void SetCreationDate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] DateTime Date);
        [DispId(0x6001000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLastModifiedDate([MarshalAs(UnmanagedType.BStr), In] string Name, [In] DateTime Date);
        /// <summary>
        /// AccessMode is a C# optional parameter, so omitting it passes the enum value zero. The
        /// same default applies to OpenStream, CreateStorage and OpenStorage.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Stream CreateStream([MarshalAs(UnmanagedType.BStr), In] string StreamName, [In] AxAccessMode AccessMode = 0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000d)]
        Stream OpenStream([MarshalAs(UnmanagedType.BStr), In] string StreamName, [In] AxAccessMode AccessMode = 0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000e)]
        Storage CreateStorage([MarshalAs(UnmanagedType.BStr), In] string Name, [In] AxAccessMode AccessMode = 0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Storage OpenStorage([MarshalAs(UnmanagedType.BStr), In] string Name, [In] AxAccessMode AccessMode = 0);
        /// <summary>
        /// DestinationStorage must be a COM-backed Storage. NewStorageName is optional, as is
        /// NewName in Move.
        /// </summary>
        [DispId(0x60010010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.Interface)] Storage DestinationStorage, [Optional, In, MarshalAs(UnmanagedType.BStr)] string NewStorageName);
        [DispId(0x60010011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete([Optional, MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010012)]
        void Move([MarshalAs(UnmanagedType.BStr), In] string Name, [In, MarshalAs(UnmanagedType.Interface)] Storage DestinationStorage, [MarshalAs(UnmanagedType.BStr), Optional, In] string NewName);
        /// <summary>
        /// ForceCommit is passed as false when omitted. The FHidden flag on Rollback only hides it
        /// in type-library browsers and does not affect calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010013)]
        void Commit([In, Optional, DefaultParameterValue(false)] bool ForceCommit);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60010014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Rollback();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010015)]
        void Rename([MarshalAs(UnmanagedType.BStr), In] string OldName, [MarshalAs(UnmanagedType.BStr), In] string NewName);
    }

    [ComImport, DefaultMember("Name"), Guid("285EA833-CD47-44FA-818E-81195684B13B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface IApcStream
    {
        /// <summary>
        /// Get returns a VARIANT, surfaced as object. Put takes a VARIANT by reference marked In,
        /// and Clone returns a separate Stream wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object Get();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010009)]
        void Put([In, MarshalAs(UnmanagedType.Struct)] ref object Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000a)]
        void Copy([MarshalAs(UnmanagedType.Interface), In] Stream DestinationStream);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        Stream Clone();
    }

    [ComImport, Guid("2A616ED7-6704-4A69-985A-D08C6933A9B2"), ComSourceInterfaces("BRADAVAN.ApcIdeEvents\0\0"), ClassInterface(ClassInterfaceType.None), DefaultMember("Visible")]
    public partial class IdeClass : IApcIde, Ide, ApcIdeEvents_Event
    {
        /// <summary>
        /// IdeClass's ComSourceInterfaces string names its event source interface, and the list
        /// ends with a doubled null character as that attribute requires. The returned I4 is the
        /// cookie that UnadviseIdeEvents takes back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int AdviseIdeEvents([MarshalAs(UnmanagedType.Interface), In] IApcIdeEvents EventSink);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010009)]
        public virtual extern void UnadviseIdeEvents([In] int Cookie);
        /// <summary>
        /// The events are extern, so += and -= are handled by the runtime's COM event plumbing
        /// rather than by a managed delegate field in this class.
        /// </summary>
        public virtual extern event ApcIdeEvents_ShowHideEventHandler ShowHide;
        public virtual extern event ApcIdeEvents_ToolbarResetEventHandler ToolbarReset;
    }

    [ComImport, Guid("BA676C46-2813-4D30-A9D9-13DF79B58F55"), ClassInterface(ClassInterfaceType.None)]
    public partial class InstancesClass : IApcInstances, Instances, IEnumerable
    {
        /// <summary>
        /// A public GetEnumerator with the same DISPID_NEWENUM marshaling lets foreach run directly
        /// on an InstancesClass reference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDefaultInstance();
        /// <summary>
        /// DefaultInstance is passed as false when omitted, and an omitted Reserved becomes a null
        /// IDispatch. The result is a late-bound IDispatch object that the caller must cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010009)]
        public virtual extern object Add([DefaultParameterValue(false), Optional, In] bool DefaultInstance, [Optional, IDispatchConstant, In, MarshalAs(UnmanagedType.IDispatch)] object Reserved);
    }

    [ComImport, DefaultMember("DialogTitle"), Guid("3F5D6257-72C5-40BB-9E5F-0E7B2B35C8BF"), ClassInterface(ClassInterfaceType.None)]
    public partial class MacrosDialogClass : IApcMacrosDialog, MacrosDialog
    {
        [DispId(0x60010012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Show();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), DefaultMember("Picture"), Guid("46E59C87-AB72-419B-BF9E-44A34CBB9216")]
    public partial class MiniBitmapClass : IApcMiniBitmap, MiniBitmap
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010008)]
        public virtual extern void Delete();
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("DBD31962-7919-42D7-8E8C-602D447A6411")]
    public partial class MiniBitmapsClass : IApcMiniBitmaps, MiniBitmaps, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// MiniBitmap crosses as a stdole.StdPicture interface pointer. BackColor is a uint aliased
        /// to OLE_COLOR, and zero is passed when it is omitted.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010007)]
        public virtual extern MiniBitmap Add([MarshalAs(UnmanagedType.BStr), In] string ClassName, [In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture MiniBitmap, [In, ComAliasName("stdole.OLE_COLOR")] uint BackColor = 0);
    }

    [ComImport, Guid("AFE70F43-A5B2-48F9-8112-F2B75587353B"), DefaultMember("Parent"), ClassInterface(ClassInterfaceType.None)]
    public partial class ProcedureClass : IApcProcedure, Procedure
    {
        /// <summary>
        /// Implements IApcProcedure.Run with the same SAFEARRAY-in, VARIANT-out marshaling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60010010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Run([In] ref object[] Arguments);
        [DispId(0x60010011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ViewCode();
        [DispId(0x60010012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    [ComImport, Guid("47E6E93C-0411-4DD4-96F5-4AC82A3A7A84"), ClassInterface(ClassInterfaceType.None)]
    public partial class ProceduresClass : IApcProcedures, Procedures, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }

    [ComImport, DefaultMember("Name"), ComSourceInterfaces("BRADAVAN.ApcProjectEvents\0\0"), Guid("5D0C0AF9-CE2B-4087-BE09-36883F043D8E"), ClassInterface(ClassInterfaceType.None)]
    public partial class ProjectClass : IApcProject, Project, ApcProjectEvents_Event
    {
        /// <summary>
        /// This is an explicit interface implementation because the class also declares an event
        /// named Save, and C# forbids a method and an event with the same name in one class;
        /// callers reach this method only through an IApcProject reference, for example
        /// ((IApcProject)project).Save().
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001001f)]
        extern void IApcProject.Save([Optional, DefaultParameterValue(false), In] bool ForceSave);
        [DispId(0x60010020), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveAs([MarshalAs(UnmanagedType.Interface), In] Storage Storage);
        [DispId(0x60010021), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveCopyAs([In, MarshalAs(UnmanagedType.Interface)] Storage Storage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010022)]
        public virtual extern void SaveCompleted([Optional, DefaultParameterValue(true), In] bool SaveSucceeded);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60010023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object Run([MarshalAs(UnmanagedType.BStr), In] string ModuleName, [MarshalAs(UnmanagedType.BStr), In] string Name, [In] ref object[] Arguments);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010024)]
        public virtual extern bool Compile();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010025)]
        public virtual extern void ExecuteLine([MarshalAs(UnmanagedType.BStr), In] string ExecuteText);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010026)]
        public virtual extern bool ParseLine([MarshalAs(UnmanagedType.BStr), In] string ParseText);
        /// <summary>
        /// SaveChanges is passed as false when omitted, matching the IApcProject declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010027)]
        public virtual extern void Close([Optional, DefaultParameterValue(false), In] bool SaveChanges);
        /// <summary>
        /// The returned cookie must be kept and passed to UnadviseProjectEvents to detach the same
        /// sink.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010028)]
        public virtual extern int AdviseProjectEvents([MarshalAs(UnmanagedType.Interface), In] IApcProjectEvents EventSink);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010029)]
        public virtual extern void UnadviseProjectEvents([In] int Cookie);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6001002a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Scopes CreateScopes([DefaultParameterValue(true), Optional, In] bool AutoFill);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001002b)]
        public virtual extern void ChangeUserProtection([In] bool Protected, [MarshalAs(UnmanagedType.BStr), In] string Password);
        /// <summary>
        /// VBProject is an extern read-only property whose getter returns a COM interface pointer
        /// wrapped as VBIDE.VBProject.
        /// </summary>
        public virtual extern VBIDE.VBProject VBProject
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// These events come from the source interface named in ComSourceInterfaces; the runtime
        /// connects handlers to the COM object when they are added.
        /// </summary>
        public virtual extern event ApcProjectEvents_ResetEventHandler Reset;
        public virtual extern event ApcProjectEvents_SaveEventHandler Save;
        public virtual extern event ApcProjectEvents_ProjectItemCreatedEventHandler ProjectItemCreated;
        public virtual extern event ApcProjectEvents_ProjectItemDeleteEventHandler ProjectItemDelete;
        public virtual extern event ApcProjectEvents_ModeChangeEventHandler ModeChange;
        public virtual extern event ApcProjectEvents_NameChangeEventHandler NameChange;
        public virtual extern event ApcProjectEvents_ProcedureAddEventHandler ProcedureAdd;
        public virtual extern event ApcProjectEvents_ProcedureDeleteEventHandler ProcedureDelete;
        public virtual extern event ApcProjectEvents_ModuleChangeEventHandler ModuleChange;
        public virtual extern event ApcProjectEvents_OpenProjectItemEventHandler OpenProjectItem;
        public virtual extern event ApcProjectEvents_ModuleDirtyChangeEventHandler ModuleDirtyChange;
    }
}
