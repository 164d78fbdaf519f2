/*
 * Declares managed views of the host's COM interfaces so .NET code can call them through
 * runtime-callable wrappers. These cover control and instance collections, extender objects,
 * storage creation, add-in and IDE hooks, legacy project data, a macros dialog and mini bitmaps.
 * Each interface is ComImport with a fixed GUID and bodiless members, and the runtime turns every
 * call into a call on the underlying COM object. Calls bind by vtable slot, so member order must
 * match the COM definition, and changing a GUID or signature breaks the binding. IApcIdeEvents
 * runs the other way: AdviseIdeEvents takes an implementation of it, so the host calls into
 * managed code.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;
using VBIDE;

namespace BRADAVAN
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this as a dual interface, so early-bound
    /// calls use vtable slots in declaration order rather than the DispIds.
    /// </summary>
    [ComImport]
    [Guid("01861DF9-89D3-4264-AB10-B94828024C14")]
    [TypeLibType(4304)]
    public interface IApcControls : IEnumerable
    {
        /// <summary>
        /// InternalCall with no body is how ComImport members are declared, and the runtime routes
        /// the call to the COM object. SpecialName and the get_ prefix mark a property getter that
        /// C# callers invoke as an ordinary method, passing an int ID and getting a Control back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [DispId(1610743814)]
        Control get_ItemByID([In] int ID);
        /// <summary>
        /// The new keyword hides IEnumerable.GetEnumerator, and the custom marshaler wraps the COM
        /// enumerator the object returns so that foreach over the collection works from managed
        /// code.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// HostControl is marshaled as IDispatch. Extender is optional and Flags defaults to
        /// axControlNormal, so a call with just HostControl is valid.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        Control Add([In][MarshalAs(UnmanagedType.IDispatch)] object HostControl, [Optional][In][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        /// <summary>
        /// Takes a Guid in place of the host control object; the optional Extender and the Flags
        /// default are the same as in Add.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        Control AddByGuid([In] Guid guid, [Optional][In][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        /// <summary>
        /// ProgID crosses as a BSTR; the other parameters match AddByGuid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(1610743818)]
        Control AddByProgID([In][MarshalAs(UnmanagedType.BStr)] string ProgID, [Optional][In][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] object Extender, [In] AxControlFlag Flags = AxControlFlag.axControlNormal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(1610743819)]
        void LoadControl([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        void FinishedLoadingControls();
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this vtable-only with no IDispatch, so the host reaches these
    /// methods purely by slot, and inserting or reordering a member shifts every later slot.
    /// ApcEvents_SinkHelper has methods with the same names and parameters that forward to
    /// delegates.
    /// </summary>
    [ComImport]
    [Guid("94082FF5-AEC1-4585-81A3-CB973935C9D9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IApcEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeRun();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterRun();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforePause();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterPause();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeModalDialog([In][MarshalAs(UnmanagedType.Interface)] Project Project);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AfterModalDialog([In][MarshalAs(UnmanagedType.Interface)] Project Project);
        /// <summary>
        /// [Out][In] ref means the current value is marshaled to the callee and the callee's final
        /// value is copied back, matching the ref parameters the sink helper passes through.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate([Out][In] ref bool Activate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NameChange([In][MarshalAs(UnmanagedType.Interface)] Project Project, [In][MarshalAs(UnmanagedType.BStr)] string OldName);
        /// <summary>
        /// ReferencingProject carries no direction attribute, but as a by-value parameter it still
        /// travels inward only; only Project comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OpenProject([In][MarshalAs(UnmanagedType.BStr)] string ProjectFileName, [MarshalAs(UnmanagedType.Interface)] Project ReferencingProject, [Out][In][MarshalAs(UnmanagedType.Interface)] ref Project Project);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowHelp([In][MarshalAs(UnmanagedType.BStr)] string HelpFileName, [In] int Command, [In] int CommandData, [In] bool IsWinHelp, [Out][In] ref bool pbShowHelp);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [Out][In][MarshalAs(UnmanagedType.BStr)] ref string FullPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateMacro([In][MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In][MarshalAs(UnmanagedType.Interface)] Scope CurrentScope, [In][MarshalAs(UnmanagedType.BStr)] string Description, [Out][In] ref bool Created);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void HostCheckReference([In] bool Saving, [In][MarshalAs(UnmanagedType.BStr)] string LibraryGuid, [Out][In] ref int MajorVersion, [Out][In] ref int MinorVersion);
    }

    /// <summary>
    /// IApcExtender64 declares the same members, and only the GUID differs, so casting a wrapper to
    /// either interface succeeds only if the COM object answers QueryInterface for that GUID.
    /// </summary>
    [ComImport]
    [Guid("EAB38D5B-26DC-11D2-98C0-00104B24170B")]
    [TypeLibType(4112)]
    public interface IApcExtender
    {
        /// <summary>
        /// Name has both accessors, each marshaling the string as a BSTR, while Object and Parent
        /// below are read-only and come back as IUnknown references.
        /// </summary>
        [DispId(-2147418112)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In][param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(-802)]
        object Object
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [DispId(-2147418104)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        /// <summary>
        /// Delete and Index take no arguments and return nothing; FHidden hides them from type
        /// library browsers but not from managed callers.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Index();
    }

    /// <summary>
    /// Declares the same members in the same order as IApcExtender but binds to a separate COM
    /// interface through its own GUID, so an edit to one does not carry over to the other.
    /// </summary>
    [ComImport]
    [Guid("A3727A72-D741-4187-8E91-4C13765E3138")]
    [TypeLibType(4112)]
    public interface IApcExtender64
    {
        [DispId(-2147418112)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In][param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(-802)]
        object Object
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [DispId(-2147418104)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Index();
    }

    /// <summary>
    /// The four create and open methods differ in whether the storage is named or held in memory,
    /// and each defaults AccessMode to axAccessReadWrite when it is omitted.
    /// </summary>
    [ComImport]
    [Guid("248B3C1B-40FB-4CD6-8CC4-E34722B5E738")]
    [TypeLibType(4304)]
    public interface IApcGlobal
    {
        /// <summary>
        /// Name is optional and AccessMode has a default, so CreateStorage() with no arguments is a
        /// valid call.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Storage CreateStorage([Optional][In][MarshalAs(UnmanagedType.BStr)] string Name, [In] AxAccessMode AccessMode = AxAccessMode.axAccessReadWrite);
        /// <summary>
        /// Unlike CreateStorage, Name is required here; inMemory defaults to false.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Storage OpenStorage([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] AxAccessMode AccessMode = AxAccessMode.axAccessReadWrite, [In] bool inMemory = false);
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Storage CreateStorageInMemory([In] AxAccessMode AccessMode = AxAccessMode.axAccessReadWrite);
        /// <summary>
        /// byteArray is marshaled as a VARIANT, so the caller passes the array as a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Storage OpenStorageInMemory([In][MarshalAs(UnmanagedType.Struct)] object byteArray, [In] AxAccessMode AccessMode = AxAccessMode.axAccessReadWrite);
        /// <summary>
        /// pSource is marshaled as IUnknown rather than as a typed interface, and the result comes
        /// back as a Storage.
        /// </summary>
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Storage WrapStorage([In][MarshalAs(UnmanagedType.IUnknown)] object pSource);
    }

    [ComImport]
    [Guid("EA9A1DDF-0BD9-45B9-BBCB-996908F65844")]
    [TypeLibType(4288)]
    public interface IApcHostAddIns
    {
        /// <summary>
        /// SpecialName and the let_ prefix flatten a by-value property setter into a method. No
        /// getter is declared, so managed code can set HostObject through this interface but not
        /// read it back.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        void let_HostObject([In][MarshalAs(UnmanagedType.IDispatch)] object ppHostObject);
        [DispId(1610743821)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadHostAddIns();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void NotifyBeginShutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743823)]
        void NotifyStartupComplete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        void ShowAddInsDialog();
    }

    [ComImport]
    [DefaultMember("Visible")]
    [TypeLibType(4304)]
    [Guid("606C40F8-4F9B-44C6-9A47-F4AD624F6C0E")]
    public interface IApcIde
    {
        /// <summary>
        /// AdviseIdeEvents takes an IApcIdeEvents implementation and returns an int, and
        /// UnadviseIdeEvents takes an int Cookie, so a caller that registers a sink keeps the
        /// returned value to pass back when unregistering.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AdviseIdeEvents([In][MarshalAs(UnmanagedType.Interface)] IApcIdeEvents EventSink);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        void UnadviseIdeEvents([In] int Cookie);
    }

    /// <summary>
    /// This interface is IUnknown-only, so a managed class implementing it is reached through this
    /// declaration's slot order, and ShowHide must stay before ToolbarReset.
    /// </summary>
    [ComImport]
    [Guid("CF3C13A0-B7C9-4A9B-BFAC-BF2C7843D1FE")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApcIdeEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowHide([In] bool Visible);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ToolbarReset();
    }

    [ComImport]
    [Guid("9A7D3B28-8125-4CF0-9BF7-9933F89477DA")]
    [TypeLibType(4288)]
    public interface IApcInstances : IEnumerable
    {
        /// <summary>
        /// Uses the same enumerator marshaling as IApcControls.GetEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        new IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void ResetDefaultInstance();
        /// <summary>
        /// Both arguments are optional: DefaultInstance defaults to false, Reserved may be left
        /// out, and the new instance comes back as a late-bound IDispatch object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(1610743817)]
        object Add([Optional][In][DefaultParameterValue(false)] bool DefaultInstance, [Optional][In][MarshalAs(UnmanagedType.IDispatch)][IDispatchConstant] object Reserved);
    }

    /// <summary>
    /// Exposes per-item and per-control data by integer index. ProjectItemCount gives the item
    /// count, and every method takes a ProjectItemIndex, some also a ControlIndex. DefaultMember
    /// makes ProjectItemCount the object's default member.
    /// </summary>
    [ComImport]
    [DefaultMember("ProjectItemCount")]
    [Guid("2712EDCB-D237-486D-B1AC-12045C33F86E")]
    [TypeLibType(208)]
    [InterfaceType(1)]
    public interface IApcLegacyEvents
    {
        [DispId(0)]
        int ProjectItemCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            get;
        }
        [DispId(1610678273)]
        bool SaveAsLegacy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610678273)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678274)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProjectItemName([In] int ProjectItemIndex);
        [DispId(1610678275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ControlCount([In] int ProjectItemIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678276)]
        int LicensedControlCount([In] int ProjectItemIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678277)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ControlName([In] int ProjectItemIndex, [In] int ControlIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678278)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ClassID([In] int ProjectItemIndex);
        /// <summary>
        /// The four outputs are [Out][In] ref, so C# requires them to be assigned before the call,
        /// and the host's values replace them on return, with the GUID as a BSTR and the versions
        /// as 16-bit unsigned values.
        /// </summary>
        [DispId(1610678279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TypeLibraryInfo([In] int ProjectItemIndex, [Out][In][MarshalAs(UnmanagedType.BStr)] ref string bstrTypeLibraryGuid, [Out][In] ref ushort MajorVersion, [Out][In] ref ushort MinorVersion, [Out][In] ref int Lcid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678280)]
        bool UseDefaultExtender([In] int ProjectItemIndex, [In] int ControlIndex);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610678281)]
        string ControlCoClassGuid([In] int ProjectItemIndex, [In] int ControlIndex);
        [DispId(1610678282)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LicensedControlCoClassGuid([In] int ProjectItemIndex, [In] int ControlIndex);
        [DispId(1610678283)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ControlID([In] int ProjectItemIndex, [In] int ControlIndex);
    }

    [ComImport]
    [Guid("F0F19656-A85F-4547-A6D6-F25B6B2E76C7")]
    [DefaultMember("DialogTitle")]
    [TypeLibType(4288)]
    public interface IApcMacrosDialog
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        void Show();
    }

    [ComImport]
    [DefaultMember("Picture")]
    [TypeLibType(4304)]
    [Guid("C9C3C015-633E-4DB2-9782-95AA07DA0AE8")]
    public interface IApcMiniBitmap
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        void Delete();
    }

    [ComImport]
    [TypeLibType(4304)]
    [Guid("4EED7229-639C-49C0-B96D-4BD250881CF1")]
    public interface IApcMiniBitmaps : IEnumerable
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// BackColor is typed uint with an OLE_COLOR alias and defaults to 0u when omitted, while
        /// the picture is a stdole StdPicture passed as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743815)]
        MiniBitmap Add([In][MarshalAs(UnmanagedType.BStr)] string ClassName, [In][MarshalAs(UnmanagedType.Interface)] StdPicture MiniBitmap, [In] [ComAliasName("stdole.OLE_COLOR")] uint BackColor = 0u);
    }
}
