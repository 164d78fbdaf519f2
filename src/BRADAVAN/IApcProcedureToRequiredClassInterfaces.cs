/*
 * Declares managed views of a COM object model of procedures, projects, project items, a recorder
 * and required classes, so .NET code can call it through runtime-callable wrappers. Every member
 * is an InternalCall stub: the runtime forwards each call to the COM object, marshals strings as
 * BSTR, object as VARIANT and enumerators through EnumeratorToEnumVariantMarshaler, and turns a
 * failing HRESULT into an exception. The dual interfaces can be called both through the vtable and
 * by DispId. IApcProjectEvents and IApcProjectItemEvents are IUnknown-only sink interfaces:
 * managed code implements one and passes it to AdviseProjectEvents or AdviseProjectItemEvents,
 * keeping the returned int for the matching Unadvise call.
 */
namespace BRADAVAN
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    #pragma warning disable 108

    /// <summary>
    /// COM interface IApcProcedure.
    /// </summary>
    [ComImport()]
    [Guid("4DFE565A-E2F5-43B2-BE9F-B886B1FEDD20")]
    [DefaultMember("Parent")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProcedure
    {

        /// <summary>
        /// In a ComImport dual interface, declaration order fixes the vtable slot each member binds
        /// to after the IDispatch methods, so inserting, removing or reordering members sends
        /// early-bound calls to the wrong native method; DispId only governs late-bound calls.
        /// Arguments crosses as a by-reference SAFEARRAY of VARIANTs and the result comes back as a
        /// VARIANT, so the caller receives a boxed value, null, or a wrapper for a COM object and
        /// must cast it.
        /// </summary>
        [DispId(0x60020010)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Run([In] ref object[] Arguments);

        [DispId(0x60020011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewCode();

        [DispId(0x60020012)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

    }
    
    /// <summary>
    /// COM interface IApcProcedures.
    /// </summary>
    [ComImport()]
    [Guid("1CD9EDA1-D58C-4628-8767-902044D2197C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProcedures : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// COM interface IApcProject.
    /// </summary>
    [ComImport()]
    [Guid("F863B3B2-FD80-4A52-9950-718F0ED5DACC")]
    [DefaultMember("Name")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProject
    {
        /// <summary>
        /// Optional together with DefaultParameterValue lets C# callers omit ForceSave, in which
        /// case false is passed; SaveCompleted and Close below use the same pattern with defaults
        /// of true and false.
        /// </summary>
        [DispId(0x6002001f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save([In()] [Optional()] [DefaultParameterValue(false)] bool ForceSave);

        /// <summary>
        /// Storage crosses as a COM interface pointer, so only a COM-backed Storage object, or
        /// null, can be passed here and to SaveCopyAs.
        /// </summary>
        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([In()] [MarshalAs(UnmanagedType.Interface)] Storage Storage);

        [DispId(0x60020021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCopyAs([In()] [MarshalAs(UnmanagedType.Interface)] Storage Storage);

        [DispId(0x60020022)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveCompleted([In()] [Optional()] [DefaultParameterValue(true)] bool SaveSucceeded);

        /// <summary>
        /// ModuleName and Name go across as BSTRs. Arguments and the result are marshaled exactly
        /// as in IApcProcedure.Run.
        /// </summary>
        [DispId(0x60020023)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Run([In()] [MarshalAs(UnmanagedType.BStr)] string ModuleName, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] ref object[] Arguments);

        /// <summary>
        /// A bool without MarshalAs on a COM interface member crosses as VARIANT_BOOL, both here
        /// and in ParseLine.
        /// </summary>
        [DispId(0x60020024)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Compile();

        /// <summary>
        /// ExecuteLine returns nothing, so a failure reaches the caller only as an exception raised
        /// from the HRESULT. ParseLine instead reports its outcome as a bool.
        /// </summary>
        [DispId(0x60020025)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ExecuteLine([In()] [MarshalAs(UnmanagedType.BStr)] string ExecuteText);

        [DispId(0x60020026)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ParseLine([In()] [MarshalAs(UnmanagedType.BStr)] string ParseText);

        [DispId(0x60020027)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In()] [Optional()] [DefaultParameterValue(false)] bool SaveChanges);

        /// <summary>
        /// The returned int is the cookie that UnadviseProjectEvents takes. The caller must keep it
        /// to detach this same sink later.
        /// </summary>
        [DispId(0x60020028)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseProjectEvents([In()] [MarshalAs(UnmanagedType.Interface)] IApcProjectEvents EventSink);

        [DispId(0x60020029)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnadviseProjectEvents([In()] int Cookie);

        /// <summary>
        /// If AutoFill is omitted, true is passed. The result is a Scopes wrapper over the returned
        /// interface pointer.
        /// </summary>
        [DispId(0x6002002a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Scopes CreateScopes([In()] [Optional()] [DefaultParameterValue(true)] bool AutoFill);

        [DispId(0x6002002b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ChangeUserProtection([In()] bool Protected, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);

        /// <summary>
        /// Read-only property whose getter returns the VBIDE.VBProject interface as a wrapped COM
        /// object.
        /// </summary>
        VBIDE.VBProject VBProject
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

    }
    
    /// <summary>
    /// COM interface IApcProjectEvents.
    /// </summary>
    [ComImport()]
    [Guid("4A19AAC2-E8B0-41F2-894F-A645661575BB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IApcProjectEvents
    {
        /// <summary>
        /// An IUnknown-only interface with no DispIds, so vtable order is the whole contract: a
        /// managed class implementing it for AdviseProjectEvents receives calls by slot, and
        /// reordering these members would route each notification to the wrong method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProjectItemCreated([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProjectItemDelete([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModeChange([In()] AxProjectMode NewMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void NameChange([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In()] [MarshalAs(UnmanagedType.BStr)] string OldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProcedureAdd([In()] [MarshalAs(UnmanagedType.Interface)] Procedure Procedure);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProcedureDelete([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In()] [MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In()] AxProcedureType ProcedureType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModuleChange([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

        /// <summary>
        /// HostProjectItem is marked In and Out and passed by reference as IDispatch, so an object
        /// the sink assigns here is marshaled back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenProjectItem([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int ID, [In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object HostProjectItem);

        /// <summary>
        /// Dirty has no MarshalAs, so it crosses as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModuleDirtyChange([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, bool Dirty);

    }
    
    /// <summary>
    /// COM interface IApcProjectItem.
    /// </summary>
    [ComImport()]
    [Guid("1FCF18FE-637E-4A6D-8A1C-F6932A5291B2")]
    [DefaultMember("Name")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProjectItem
    {
        [DispId(0x60020018)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AppendTextFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// EventName is Optional with no default value; here and in ViewCode below, a C# caller may
        /// leave it out.
        /// </summary>
        [DispId(0x60020019)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewEventHandler([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string EventName);

        [DispId(0x6002001a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewCode([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string ProcedureName);

        [DispId(0x6002001b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        /// <summary>
        /// Name selects what to run inside this item. Arguments and the VARIANT result are
        /// marshaled as in IApcProject.Run.
        /// </summary>
        [DispId(0x6002001c)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        object Run([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] ref object[] Arguments);

        [DispId(0x6002001d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// Returns the cookie that UnadviseProjectItemEvents expects for detaching the same
        /// IApcProjectItemEvents sink.
        /// </summary>
        [DispId(0x6002001e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseProjectItemEvents([In()] [MarshalAs(UnmanagedType.Interface)] IApcProjectItemEvents EventSink);

        [DispId(0x6002001f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnadviseProjectItemEvents([In()] int Cookie);

        [DispId(0x60020020)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Compile();

        /// <summary>
        /// HostClassBase is passed as a raw IDispatch pointer, so the object must be exposable
        /// through IDispatch.
        /// </summary>
        [DispId(0x60020021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHostClassBase([In()] [MarshalAs(UnmanagedType.IDispatch)] object HostClassBase);

    }
    
    /// <summary>
    /// COM interface IApcProjectItemEvents.
    /// </summary>
    [ComImport()]
    [Guid("A5473117-BD9E-40AE-B7AE-089F845F00E5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IApcProjectItemEvents
    {
        /// <summary>
        /// IApcProjectItemEvents is another IUnknown-only sink, bound by vtable slot, so any
        /// managed implementation must keep this member order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void View();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();

        /// <summary>
        /// Instance is an In and Out IDispatch by reference, so a sink can supply or replace the
        /// object and the caller sees the new value after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateInstance([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object Instance);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReleaseInstances();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void InstanceCreated([In()] [MarshalAs(UnmanagedType.IDispatch)] object Instance);

    }
    
    /// <summary>
    /// COM interface IApcProjectItems.
    /// </summary>
    [ComImport()]
    [Guid("D18E508D-F2E8-45D0-B7FE-8CCCFC832B29")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProjectItems : System.Collections.IEnumerable
    {
        /// <summary>
        /// Although the get_ prefix and SpecialName follow the COM property-get pattern, C# sees an
        /// ordinary method, so callers write get_ItemByID(id).
        /// </summary>
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        ProjectItem get_ItemByID([In()] int ID);

        [DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem AddCodeModule([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x60020009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem AddClassModule([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// HostObject is a VARIANT passed by reference with only In, and Name is optional.
        /// AddHostClass below takes the same pair.
        /// </summary>
        [DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem AddHostProjectItem([In()] [MarshalAs(UnmanagedType.Struct)] ref object HostObject, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem AddDesignerProjectItem([In()] [MarshalAs(UnmanagedType.BStr)] string Designer, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem AddHostClass([In()] [MarshalAs(UnmanagedType.Struct)] ref object HostObject, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// IDispatchConstant makes the omitted HostObject default a DispatchWrapper around null, so
        /// leaving it out passes a null IDispatch rather than an empty VARIANT.
        /// </summary>
        [DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ProjectItem Copy([In()] [MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string NewName, [In()] [Optional()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] object HostObject);

        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ValidName([In()] [MarshalAs(UnmanagedType.BStr)] string Name);

    }
    
    /// <summary>
    /// COM interface IApcProjects.
    /// </summary>
    [ComImport()]
    [Guid("9667E909-363E-4266-9DCD-42EF8611538D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcProjects : System.Collections.IEnumerable
    {
        /// <summary>
        /// DISPID_NEWENUM enumerator, wrapped the same way as in IApcProcedures.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();

        [DispId(0x60020008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Project Add([In()] AxProjectFlag ProjectFlags, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string ProjectName);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        /// <summary>
        /// Storage defaults to null when omitted. ProjectItemCollection, like Copy's HostObject,
        /// defaults to a null IDispatch.
        /// </summary>
        [DispId(0x6002000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Project Open([In()] AxProjectFlag Flags, [In()] [Optional()] [DefaultParameterValue(null)] [MarshalAs(UnmanagedType.Interface)] Storage Storage, [In()] [Optional()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] object ProjectItemCollection);

        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes this indexer the collection's default member.
        /// Index crosses as a VARIANT, so any value convertible to a VARIANT can be passed.
        /// </summary>
        [DispId(0)]
        Project this[[In()] [MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

    }
    
    /// <summary>
    /// COM interface IApcRecorder.
    /// </summary>
    [ComImport()]
    [Guid("98CE85CF-7AE7-43AE-AAC7-1DB10824C143")]
    [DefaultMember("MacroName")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IApcRecorder
    {
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Record([In()] [MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RecordLine([In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Text);

        [DispId(0x60020009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        [DispId(0x6002000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cancel();

        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Pause();

        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Resume();

        /// <summary>
        /// Both parameters are optional. An omitted Destination is sent as a null IDispatch.
        /// </summary>
        [DispId(0x6002000d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In()] [Optional()] [MarshalAs(UnmanagedType.IDispatch)] [IDispatchConstant] object Destination, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(0x6002000e)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUndoMarking();

        /// <summary>
        /// If NumberOfLevels is omitted, 1 is passed.
        /// </summary>
        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo([In()] [Optional()] [DefaultParameterValue(1)] int NumberOfLevels);

    }
    
    /// <summary>
    /// COM interface IApcRequiredClass.
    /// </summary>
    [ComImport()]
    [Guid("36B9B62E-6213-4E8E-BB7C-3C1D3B5BE105")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDispatchable)]
    public interface IApcRequiredClass
    {
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();

        /// <summary>
        /// riid is passed by reference as a REFIID. The result is a raw interface pointer returned
        /// as IntPtr, which the runtime neither wraps nor releases, so the caller owns any
        /// reference it carries. pOuter is optional and defaults to a null IUnknown through
        /// IUnknownConstant.
        /// </summary>
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IntPtr Create([In()] ref System.Guid riid, [In()] [Optional()] [MarshalAs(UnmanagedType.IUnknown)] [IUnknownConstant] object pOuter);

    }
}
#pragma warning restore 108
