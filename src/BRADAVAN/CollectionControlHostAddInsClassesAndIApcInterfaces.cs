/*
 * Declares the imported collection, control and host add-in classes, together with the IApc*
 * interfaces they implement, so managed code can call those COM objects through typed methods.
 * Each class repeats its interface's members as extern methods with the same DispIds, and the
 * runtime routes those calls (InternalCall) to the COM object. Interfaces with no InterfaceType
 * attribute are treated as dual, so declaration order fixes their vtable slots and must not
 * change. Enumeration uses DispId -4 together with EnumeratorToEnumVariantMarshaler, which turns
 * the COM enumerator into an IEnumerator that foreach can walk.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BRADAVAN
{
    /// <summary>
    /// DefaultMember Item, together with Item's DispId 0, makes Item the member late-bound callers
    /// reach when they name none.
    /// </summary>
    [ComImport]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("244D95D5-4EFF-4F9F-A34C-DC838D038231")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CollectionClass : IApcCollection, Collection, IEnumerable
    {
        /// <summary>
        /// Index is a VARIANT passed by ref, so the caller must pass a variable (object i = 1;
        /// Item(ref i)), and the object may write back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Item([In][MarshalAs(UnmanagedType.Struct)] ref object Index);
        /// <summary>
        /// Item and Key are both ref VARIANTs, so the caller passes variables. Key may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Struct)] ref object Item, [Optional][In][MarshalAs(UnmanagedType.Struct)] ref object Key);
        /// <summary>
        /// Count is declared as a method, not a property, so callers write Count().
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] ref object Index);
        /// <summary>
        /// DispId -4 is the standard COM id for an enumerator. The custom marshaler wraps the
        /// returned COM enumerator as an IEnumerator, which is what lets foreach walk the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Events come from the ApcControlEvents dispatch source, and DefaultMember names Name.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("BRADAVAN.ApcControlEvents\0\0")]
    [Guid("0569048D-E516-4BB7-873A-9BDDDCC0E5D5")]
    [DefaultMember("Name")]
    public class ControlClass : IApcControl, Control, ApcControlEvents_Event
    {
        /// <summary>
        /// Property puts for the host control and the extender. Both take an IDispatch, so the
        /// argument must be a dispatch-capable object.
        /// </summary>
        [SpecialName]
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_HostControl([MarshalAs(UnmanagedType.IDispatch), In] object ppHostControl);
        [SpecialName]
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Extender([MarshalAs(UnmanagedType.IDispatch), In] object ppExtender);
        /// <summary>
        /// Implemented explicitly because the class also has an event named Activate, and C# allows
        /// only one member per name. Call it through an IApcControl or Control reference.
        /// </summary>
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IApcControl.Activate();
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ViewEventHandler([MarshalAs(UnmanagedType.BStr), Optional, In] string EventName);
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// Takes the vtable sink IApcControlEvents, not the dispatch ApcControlEvents. Keep the
        /// returned int to pass as Cookie to UnadviseControlEvents.
        /// </summary>
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AdviseControlEvents([MarshalAs(UnmanagedType.Interface), In] IApcControlEvents EventSink);
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnadviseControlEvents([In] int Cookie);
        [DispId(1610743831)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Disable();
        public virtual extern event ApcControlEvents_ActivateEventHandler Activate;
    }

    /// <summary>
    /// Controls can be fetched by ID, enumerated, or added from an IDispatch host control, a class
    /// GUID or a ProgID.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FB7A3FB8-B0EA-4C5F-9280-CE71A0A5D31E")]
    public class ControlsClass : IApcControls, Controls, IEnumerable
    {
        /// <summary>
        /// A parameterized property getter exposed as a method, because C# has no named indexers.
        /// Call get_ItemByID(id).
        /// </summary>
        [SpecialName]
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Control get_ItemByID([In] int ID);
        /// <summary>
        /// Restricted, so macro languages can't see it. From .NET, foreach still uses it through
        /// IEnumerable.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Extender is optional and marked IDispatchConstant, so an omitted argument is sent as an
        /// IDispatch value. Flags defaults to axControlNormal, so Add(host) sends normal flags.
        /// </summary>
        [DispId(1610743816)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Control Add([MarshalAs(UnmanagedType.IDispatch), In] object HostControl, [Optional][MarshalAs(UnmanagedType.IDispatch), In][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        /// <summary>
        /// Same optional Extender and Flags handling as Add, but the control is named by a class
        /// GUID. The method is restricted in the type library.
        /// </summary>
        [DispId(1610743817)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Control AddByGuid([In] Guid guid, [Optional][MarshalAs(UnmanagedType.IDispatch), In][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        /// <summary>
        /// Names the control by ProgID string and otherwise matches AddByGuid.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743818)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Control AddByProgID([MarshalAs(UnmanagedType.BStr), In] string ProgID, [Optional][MarshalAs(UnmanagedType.IDispatch), In][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        [DispId(1610743819)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadControl([In] int ID);
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FinishedLoadingControls();
    }

    /// <summary>
    /// Creatable class. The host object is supplied through let_HostObject, and add-ins are driven
    /// through LoadHostAddIns, the two Notify calls and ShowAddInsDialog.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("383666DE-182F-4C0A-9BC9-C9E6C97B21D8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class HostAddInsClass : IApcHostAddIns, HostAddIns
    {
        [SpecialName]
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_HostObject([MarshalAs(UnmanagedType.IDispatch), In] object ppHostObject);
        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadHostAddIns();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        public virtual extern void NotifyBeginShutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        public virtual extern void NotifyStartupComplete();
        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAddInsDialog();
    }

    /// <summary>
    /// Dual interface (FDual and FDispatchable): callers can use its vtable or IDispatch, so both
    /// member order and DispIds matter. ApcClass repeats every member with the same id, and Apc
    /// derives from it.
    /// </summary>
    [ComImport]
    [Guid("2ABF0334-3DAB-4510-B5DF-C9D8B94DE023")]
    [DefaultMember("HostName")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IApc
    {
        [SpecialName]
        [DispId(1610743841)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_ApplicationObject([MarshalAs(UnmanagedType.IDispatch), In] object ppApplicationObject);
        [DispId(1610743863)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string Format([MarshalAs(UnmanagedType.Struct), In] object Expression, [Optional][MarshalAs(UnmanagedType.BStr), In] string Format, [In] short firstdayofweek = 1, [In] short firstweekofyear = 1);
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginModalDialog();
        [DispId(1610743865)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EndModalDialog();
        [DispId(1610743866)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Break();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743867)]
        bool End();
        [DispId(1610743868)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterExtenderClass([MarshalAs(UnmanagedType.BStr)] string ClassName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743869)]
        void ShowError([In] int Error = 0);
        [DispId(1610743870)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Scopes CreateScopes([In] bool AutoFill = true);
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseApcEvents([MarshalAs(UnmanagedType.Interface), In] IApcEvents EventSink);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743872)]
        void UnadviseApcEvents([In] int Cookie);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743873)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseLegacyEvents([MarshalAs(UnmanagedType.Interface), In] IApcLegacyEvents LegacyEvents);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743874)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnadviseLegacyEvents([In] int Cookie);
        [DispId(1610743875)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        AxSecurityLevel ShowSecurityLevelDialog();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743876)]
        void SupportDesigner([MarshalAs(UnmanagedType.BStr), In] string ClsidDesigner, [In] bool Supported);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743877)]
        bool CanTerminate();
        [DispId(1610743878)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PreTerminate();
        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddMTProjectType([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string RegistryPath, [MarshalAs(UnmanagedType.BStr), In] string HostObjectName, [MarshalAs(UnmanagedType.BStr), In] string HostApplicationName, [In] int MajorVersion = 0, [In] int MinorVersion = 0, [In] bool AllowCommandLineExecution = false);
        /// <summary>
        /// Property with no DispId attribute; ApcClass declares it the same way.
        /// </summary>
        IApcProjects Projects
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }

    /// <summary>
    /// GetEnumerator is redeclared with new so the marshaled COM enumerator at DispId -4 replaces
    /// IEnumerable's plain one.
    /// </summary>
    [ComImport]
    [Guid("741A92F5-12CE-4287-AF69-6A98B740B115")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IApcCategories : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// PropertyName and the category enum are required, and CategoryName may be omitted. The
        /// result is a Category interface pointer.
        /// </summary>
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Category Add([MarshalAs(UnmanagedType.BStr), In] string PropertyName, [In] AxPropertyCategory Category, [Optional][MarshalAs(UnmanagedType.BStr), In] string CategoryName);
    }

    /// <summary>
    /// DefaultMember Name. Delete is the only member declared.
    /// </summary>
    [ComImport]
    [Guid("7288A55A-B1A4-4B07-8D5B-CB3798531A02")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IApcCategory
    {
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
    }

    /// <summary>
    /// Unlike the other IApc interfaces shown, this one has no FHidden flag, so browsers list it.
    /// CollectionClass implements it member for member.
    /// </summary>
    [ComImport]
    [Guid("677ADEBA-0AF6-40CC-B582-439FBE4099B0")]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IApcCollection : IEnumerable
    {
        /// <summary>
        /// Same by-ref VARIANT Index as CollectionClass.Item, so callers pass a variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        new object Item([In][MarshalAs(UnmanagedType.Struct)] ref object Index);
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In][MarshalAs(UnmanagedType.Struct)] ref object Item, [Optional][In][MarshalAs(UnmanagedType.Struct)] ref object Key);
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        void Remove([In][MarshalAs(UnmanagedType.Struct)] ref object Index);
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Every member carries FRestricted, so macro languages cannot call any of them. Callers use
    /// the vtable or IDispatch.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FRestricted | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("17D458F1-E6C5-4A1F-BD4F-77E41CE481EA")]
    public interface IApcCompManager
    {
        /// <summary>
        /// Readable and writable int, and both accessors carry the property's DispId.
        /// </summary>
        [DispId(1610743808)]
        int ModalState
        {
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743808)]
            set;
        }

        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DoIdle([In] AxIdleFlag IdleFlag);
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ContinueMessageLoop([In] int bPushedByHost);
        [DispId(1610743812)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HostActivate();
        [DispId(1610743813)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForMessage();
        /// <summary>
        /// pMsg is a raw pointer passed without marshaling, so the caller owns the memory it points
        /// to and must keep it valid for the whole call.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        int PreTranslateMessage([In] IntPtr pMsg);
    }

    /// <summary>
    /// Dual interface implemented by ControlClass and Control. ControlClass repeats each of its
    /// eight members with the same DispIds.
    /// </summary>
    [ComImport]
    [Guid("B817297D-F361-4CB1-A9C2-E50D4F8CBE2C")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [DefaultMember("Name")]
    public interface IApcControl
    {
        [SpecialName]
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_HostControl([MarshalAs(UnmanagedType.IDispatch), In] object ppHostControl);
        [DispId(1610743818)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void let_Extender([MarshalAs(UnmanagedType.IDispatch), In] object ppExtender);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void Activate();
        /// <summary>
        /// EventName is an optional BSTR that may be omitted.
        /// </summary>
        [DispId(1610743825)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ViewEventHandler([MarshalAs(UnmanagedType.BStr), Optional, In] string EventName);
        [DispId(1610743826)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseControlEvents([MarshalAs(UnmanagedType.Interface), In] IApcControlEvents EventSink);
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnadviseControlEvents([In] int Cookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        void Disable();
    }

    /// <summary>
    /// IUnknown-only sink, so calls go through the vtable, not IDispatch, and method order is the
    /// binding. Without PreserveSig, a failure result becomes an exception for a managed caller,
    /// and an exception from a managed implementation is returned as a failure result.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("5B4445ED-3D76-4286-B2FD-35AD464724BC")]
    public interface IApcControlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
    }
}
