/*
 * Declares the managed view of a COM automation library's project model. It has two IDispatch
 * source interfaces whose methods report project and project-item events, and a delegate type for
 * each of those methods. It also has the enumerations that those methods and other members take or
 * return, and two imported coclasses for property categories. No method has a body here: every
 * interface method and every extern class method is carried out by the COM object behind the
 * runtime callable wrapper. Each delegate repeats the parameter list and marshaling of the
 * interface method whose name it carries, so changing one side without the other breaks that
 * pairing.
 */
namespace BRADAVAN
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface type is InterfaceIsIDispatch, so callers reach each method through IDispatch
    /// by its DispId, not by its place in the listing. That is why ProjectItemCreated can carry
    /// DispId 10 yet sit third. Each number must stay as it is; DispIds 1 to 11 are each used
    /// exactly once.
    /// </summary>
    [ComImport, Guid("12845C35-0F6F-409F-8F0C-A398E5B5A4AB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ApcProjectEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void Save();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void ProjectItemCreated([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProjectItemDelete([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModeChange([In] AxProjectMode NewMode);
        /// <summary>
        /// OldName is marshaled as a BSTR and arrives as a managed string, next to the item whose
        /// name changed, so a handler gets both in one call.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NameChange([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In, MarshalAs(UnmanagedType.BStr)] string OldName);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProcedureAdd([In, MarshalAs(UnmanagedType.Interface)] Procedure Procedure);
        /// <summary>
        /// Unlike ProcedureAdd, which receives a Procedure object, this receives the owning item,
        /// the procedure's name and its AxProcedureType. A handler can identify the removed
        /// procedure only from these three values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void ProcedureDelete([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In, MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In] AxProcedureType ProcedureType);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ModuleChange([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);
        /// <summary>
        /// HostProjectItem is [In, Out] by reference and marshaled as IDispatch. The handler sees
        /// the caller's object, and whatever it assigns goes back to the caller when the call
        /// returns. ID is a plain 32-bit integer passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void OpenProjectItem([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int ID, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object HostProjectItem);
        /// <summary>
        /// Dirty has no MarshalAs, so the interop default for bool on a COM interface method
        /// applies, which is VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void ModuleDirtyChange([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, bool Dirty);
    }

    /// <summary>
    /// Handler type for ModeChange. Like every delegate in this file it is hidden from COM and
    /// copies the marshaling attributes of its interface method, so managed handlers see the same
    /// argument types.
    /// </summary>
    [ComVisible(false)]
    public delegate void ApcProjectEvents_ModeChangeEventHandler([In] AxProjectMode NewMode);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_ModuleChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_ModuleDirtyChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, bool Dirty);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_NameChangeEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In, MarshalAs(UnmanagedType.BStr)] string OldName);

    /// <summary>
    /// Because HostProjectItem is by reference, several handlers on one multicast delegate see it
    /// in turn. Each one sees the value left by the previous one, and the last assignment is what
    /// the caller gets back.
    /// </summary>
    [ComVisible(false)]
    public delegate void ApcProjectEvents_OpenProjectItemEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int ID, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object HostProjectItem);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_ProcedureAddEventHandler([In, MarshalAs(UnmanagedType.Interface)] Procedure Procedure);

    /// <summary>
    /// ProcedureType follows AxProcedureType numbering, where 0 is axProcTypePropertyLet, not
    /// AxProcKind numbering, where 0 is axProcKindProc.
    /// </summary>
    [ComVisible(false)]
    public delegate void ApcProjectEvents_ProcedureDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem, [In, MarshalAs(UnmanagedType.BStr)] string ProcedureName, [In] AxProcedureType ProcedureType);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_ProjectItemCreatedEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

    [ComVisible(false)]
    public delegate void ApcProjectEvents_ProjectItemDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] ProjectItem ProjectItem);

    /// <summary>
    /// Reset and Save carry no arguments, so their handlers learn only that the event happened.
    /// </summary>
    [ComVisible(false)]
    public delegate void ApcProjectEvents_ResetEventHandler();

    [ComVisible(false)]
    public delegate void ApcProjectEvents_SaveEventHandler();

    /// <summary>
    /// A second IDispatch-only source interface, for events of a single project item. Its DispIds
    /// are 2, 3, 5, 6 and 7, with 1 and 4 unused, and calls are matched by these numbers, not by
    /// order.
    /// </summary>
    [ComImport, Guid("39CC3E7A-712F-4EDB-96A9-95D22C54F5E5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface ApcProjectItemEvents
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void View();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Activate();
        /// <summary>
        /// Instance is passed in and out by reference as IDispatch, so a handler can supply or
        /// replace the object the caller ends up with. InstanceCreated, by contrast, receives its
        /// object by value and cannot hand one back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void CreateInstance([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object Instance);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void ReleaseInstances();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InstanceCreated([In, MarshalAs(UnmanagedType.IDispatch)] object Instance);
    }

    [ComVisible(false)]
    public delegate void ApcProjectItemEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void ApcProjectItemEvents_CreateInstanceEventHandler([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object Instance);

    [ComVisible(false)]
    public delegate void ApcProjectItemEvents_InstanceCreatedEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Instance);

    [ComVisible(false)]
    public delegate void ApcProjectItemEvents_ReleaseInstancesEventHandler();

    [ComVisible(false)]
    public delegate void ApcProjectItemEvents_ViewEventHandler();

    /// <summary>
    /// Each member is a single bit (1 up to 0x100, plus 0x10000000), so modes combine with bitwise
    /// OR: axAccessRead | axAccessShared gives 2 | 0x10 = 0x12, which is 18. The enum has no
    /// [Flags], so that combination formats as the number 18 rather than as member names. No member
    /// has the value 0, so default(AxAccessMode) is unnamed.
    /// </summary>
    [Guid("8F1A323F-B49A-4A00-8F41-F99D13874B07")]
    public enum AxAccessMode
    {
        axAccessTransacted = 1,
        axAccessReadWrite = 8,
        axAccessLockWrite = 0x40,
        axAccessRead = 2,
        axAccessLockRead = 0x20,
        axAccessPreserveStorage = 0x100,
        axAccessExclusive = 0x80,
        axAccessPreserveFlags = 0x10000000,
        axAccessShared = 0x10,
        axAccessWrite = 4
    }

    /// <summary>
    /// axControlNormal is 0 and the other two members are the separate bits 1 and 2. Both can be
    /// set together as value 3, which has no name of its own.
    /// </summary>
    [Guid("48B01AE7-C728-4711-B515-0E9F43D40CDE")]
    public enum AxControlFlag
    {
        axControlNormal = 0,
        axControlNoCodeBehind = 2,
        axControlNotInPropertiesWindow = 1
    }

    /// <summary>
    /// Values run from 0 to 3, so default(AxDialogStartUpPosition) is axPositionManual.
    /// </summary>
    [Guid("210AA7FB-1BFD-4F69-AAF4-66E093EA51CC")]
    public enum AxDialogStartUpPosition
    {
        axPositionWindowsDefault = 3,
        axPositionCenterOwner = 1,
        axPositionCenterScreen = 2,
        axPositionManual = 0
    }

    /// <summary>
    /// Holds HRESULT values as signed 32-bit integers. Every APC_E_ member is negative, which means
    /// the severity bit is set and the code reports a failure. Members are listed out of numeric
    /// order, so code must rely on the values, not on their position.
    /// </summary>
    public enum AxError
    {
        APC_E_PROJ_STG_ALREADYINITIALIZED = -2147220157,
        APC_E_FILEALREADYEXISTS = -2147220200,
        APC_E_EXPIRED = -2147220132,
        APC_E_ONLYFORINMEMORY = -2147220198,
        APC_E_TYPEMISMATCH = -2147220187,
        APC_E_ONLYCODEMODULES = -2147220215,
        APC_E_CONNECTION_TERMINATED = -2147220184,
        APC_E_NOTEVENT = -2147220208,
        APC_E_EVENTSINK_INVALID = -2147220092,
        APC_E_NOREADORLOCKSTORAGE = -2147220196,
        APC_E_CONTROLNOTREGISTERED = -2147220113,
        APC_E_HOSTCONTROLNOTSET = -2147220154,
        APC_E_INVALIDARG_SPECIFIC = -2147220191,
        APC_E_CANT_CREATE_PROJECTITEMS_COLLECTION = -2147220178,
        APC_E_INVALIDFILEFILTER = -2147220166,
        APC_E_CANT_CREATE_PROJITEM_DATA_STREAM = -2147220176,
        APC_E_VBAMACROENABLE_DONTOPEN = -2147220090,
        /// <summary>
        /// The only non-negative member. A check that treats any HRESULT of zero or more as success
        /// will pass this code as a success.
        /// </summary>
        APC_S_SIGNFAILED = 0x4004059F,
        APC_E_TOOMANYOPENFILES = -2147220201,
        APC_E_ONLYDOCITEMS = -2147220219,
        APC_E_FAILED_VBASIGNPROJECT = -2147220088,
        APC_E_CONTROL_NOEVENT = -2147220159,
        APC_E_STORAGE_NOPERMISSION = -2147220125,
        APC_E_SHAREVIOLATION = -2147220165,
        APC_E_NOT_A_FORM = -2147220120,
        APC_E_INVALIDINMEMORYSTG = -2147220194,
        APC_E_UNDOEMPTY = -2147220209,
        APC_E_NO_VBA_PROJECTITEM = -2147220114,
        APC_E_EXTENDER_NOEVENT = -2147220158,
        APC_E_NOT_IN_DESIGN_MODE = -2147220103,
        APC_E_INVALID_LICENSE_KEY = -2147220071,
        APC_E_OUTOFSYNC = -2147220217,
        APC_E_INVALID_PROPERTY_TYPE = -2147220098,
        APC_E_BACKCOLOR_CANT_BE_CHANGED = -2147220079,
        APC_E_CANT_CREATE_APC_DATA_STREAM = -2147220177,
        APC_E_ONLYSUBROUTINES = -2147220211,
        APC_E_MACROS_ARE_DISABLED = -2147220102,
        APC_E_OBJECTNOTSET = -2147220151,
        APC_E_OPENFILEFAILED = -2147220220,
        APC_E_MODNAMECONFLICT = -2147220156,
        APC_E_NOTIMPLEMENTED = -2147220105,
        APC_E_CORRUPTSTORAGE = -2147220150,
        APC_E_INVALID_PICTURE = -2147220135,
        APC_E_INVALID_IDENT_STRING = -2147220155,
        APC_E_CLASS_NOT_FOUND = -2147220130,
        APC_E_ONLYDOCCLASSES = -2147220086,
        APC_E_INVALID_PROJECT_ITEM = -2147220138,
        APC_E_CALL_REJECTED = -2147220183,
        APC_E_EVENTSINK_ALREADYINITIALIZED = -2147220093,
        APC_E_CANT_CREATE_TEMP_DIR = -2147220152,
        APC_E_STILL_LOADING_CONTROLS = -2147220118,
        APC_E_COLLECTION_ADD_DUPLICATEKEY = -2147220067,
        APC_E_OUTOFMEMORY = -2147220221,
        APC_E_ALREADYRECORDING = -2147220210,
        APC_E_EXTENDERNOTSET = -2147220153,
        APC_E_UNKNOWNLCID = -2147220185,
        /// <summary>
        /// The greatest of the negative members: -2147220064, which is 160 above APC_E_INVALIDINDEX
        /// at -2147220224.
        /// </summary>
        APC_E_LAST_ERROR = -2147220064,
        APC_E_BADLICENSEDCONTROL = -2147220112,
        APC_E_SUBORFUNCEXPECTED = -2147220205,
        APC_E_PROJECT_ITEM_COUNT_MISMATCH = -2147220140,
        APC_E_UNEXPECTED = -2147220222,
        APC_E_BAD_VBA_INSTALLATION = -2147220133,
        APC_E_DUPLICATE_DOCUMENT_OBJECT_SPECIFIED = -2147220099,
        APC_E_INVALIDFILENAME = -2147220195,
        APC_E_NO_COMP_MANAGER = -2147220121,
        APC_E_BROKEN_REFERENCE = -2147220116,
        APC_E_DISKERROR = -2147220173,
        APC_E_HOSTADDINSINIT_FAILED = -2147220077,
        APC_E_UNKNOWN = -2147220193,
        APC_E_COMPILEERROR = -2147220142,
        APC_E_CANT_READ_APC_DATA = -2147220137,
        APC_E_CANTEXITDESIGNMODE = -2147220161,
        APC_E_NOTATTACHED = -2147220167,
        APC_E_MINIBITMAP_CANT_BE_CHANGED = -2147220124,
        APC_E_CANTREADREGISTRY = -2147220110,
        APC_E_NOCOLLECTION = -2147220179,
        APC_E_EXCEEDED_HOST_COUNT = -2147220134,
        APC_E_TOO_MANY_HOSTS = -2147220141,
        APC_E_VBA = -2147220218,
        APC_E_HOSTPROJITEM_NOEVENT = -2147220160,
        APC_E_CONTROL_LIBRARY_ALREADY_MADE = -2147220089,
        APC_E_CALLFAILED = -2147220181,
        APC_E_NOTRECORDING = -2147220075,
        APC_E_INVALIDARG = -2147220192,
        APC_E_NO_UI = -2147220119,
        APC_E_BADPARMCOUNT = -2147220190,
        APC_E_USER_INTERRUPT = -2147220127,
        APC_E_BUSY = -2147220182,
        APC_E_EXTCLASSNOTREGISTERED = -2147220107,
        APC_E_ZOMBIED = -2147220223,
        APC_E_PROJECT_IS_PROTECTED = -2147220104,
        APC_E_CANT_ACCESS_TYPELIB = -2147220144,
        APC_E_INVALID_USERPASSWORD = -2147220087,
        APC_E_SHOWADDINSDIALOG_FAILED = -2147220076,
        APC_E_UNDEFINEDPROC = -2147220163,
        APC_E_INVALIDITEM = -2147220216,
        APC_E_INVALID_HOSTOBJECT = -2147220095,
        APC_E_TYPELIBCHANGED = -2147220213,
        APC_E_BADVARTYPE = -2147220189,
        APC_E_OVERFLOW = -2147220188,
        APC_E_COULD_NOT_ADD_OBJ = -2147220148,
        APC_E_CANTSAVE = -2147220123,
        APC_E_BADOBJ = -2147220206,
        APC_E_OUTOFDISKSPACE = -2147220199,
        APC_E_PARMNOTOPTIONAL = -2147220186,
        APC_E_HOSTCONTROLALREADYSET = -2147220169,
        APC_E_HOSTOBJECT_REQUIRED = -2147220096,
        APC_E_CONTROL_MARKED_FOR_DELETE = -2147220078,
        APC_E_COULDNOTACCESSSTREAM = -2147220174,
        APC_E_INCORRECT_VBA_VERSION = -2147220131,
        APC_E_COULD_NOT_REMOVE_OBJ = -2147220149,
        APC_E_USERFORM_NOT_SUPPORTED = -2147220100,
        APC_E_CLASSNOTFOUND = -2147220212,
        APC_E_INVALIDPROCNAME = -2147220162,
        APC_E_INVALID_APP_OBJ = -2147220126,
        APC_E_INCORRECT_VERSION = -2147220136,
        APC_E_HOST_ALREADYINITIALIZED = -2147220094,
        APC_E_CANT_RUN_IN_BREAK_MODE = -2147220070,
        APC_E_EXTENDERALREADYSET = -2147220168,
        /// <summary>
        /// The smallest value in the enum. Every failure member lies between it and
        /// APC_E_LAST_ERROR.
        /// </summary>
        APC_E_INVALIDINDEX = -2147220224,
        APC_E_STREAM_OR_STORAGE_ALREADYEXISTS = -2147220106,
        APC_E_NOTCURRENT = -2147220164,
        APC_E_ROUNDTRIP_STREAM_NOT_FOUND = -2147220074,
        APC_E_COULD_NOT_CREATE_CLASSMODULE = -2147220146,
        APC_E_APP_OBJECT_REQUIRED = -2147220122,
        APC_E_COULD_NOT_CREATE_CODEMODULE = -2147220147,
        APC_E_HOSTADDINSPUT_INVALID_REGISTRYPATH = -2147220080,
        APC_E_MACRO_NAME_CONFLICT = -2147220117,
        APC_E_ROUNDTRIP_STORAGE_NOT_INITIALIZED = -2147220072,
        APC_E_HOSTADDINSINIT_NOHOSTOBJECT = -2147220082,
        APC_E_CANTACCESSARRAY = -2147220197,
        APC_E_FILENOTFOUND = -2147220115,
        APC_E_HOSTADDINSINIT_NOAPCOBJECT = -2147220081,
        APC_E_HOSTADDINS_ALREADYINITIALIZED = -2147220085,
        APC_E_NO_VBA_PROJECT = -2147220143,
        APC_E_HOSTADDINSINIT_NOREGISTRYPATH = -2147220084,
        APC_E_CANT_FIRE_EVENT = -2147220129,
        APC_E_HOSTADDINSINIT_NOLICENSEKEY = -2147220083,
        APC_E_DIGITAL_SIGNING_DISABLED = -2147220069,
        APC_E_CANTREGISTERCONTROL = -2147220111,
        APC_E_ACTIONCANCELLED = -2147220068,
        APC_E_CANT_CREATE_VBA_STREAM = -2147220175,
        APC_E_UNKNOWNPROPERTYNAME = -2147220170,
        APC_E_NOPERMISSION = -2147220202,
        APC_E_INVALIDSEEKPOS = -2147220172,
        APC_E_INVALIDVARIANT_OR_INVALIDSEEKPOS = -2147220097,
        APC_E_REVERTED = -2147220171,
        APC_E_PROJECTLOCKED = -2147220214,
        APC_E_TOOMANYCONTROLS = -2147220207,
        APC_E_CANTCOPYTYPELIB = -2147220204,
        APC_E_NOSCOPES = -2147220203,
        APC_E_EXCEPTION = -2147220180,
        APC_E_CANT_CREATE_PROJITEM = -2147220145,
        APC_E_PROJECT_ITEM_MISMATCH = -2147220139,
        APC_E_PROJECT_ALREADY_EXISTS = -2147220128,
        APC_E_NOAGGREGATION = -2147220109,
        APC_E_INVALIDCLASSID = -2147220108,
        APC_E_NO_CONTROL_TYPELIBRARY_GUID = -2147220101,
        APC_E_EVENTSINK_INVALIDCOOKIE = -2147220091,
        APC_E_ROUNDTRIP_STORAGE_NOT_FOUND = -2147220073,
        APC_E_COLLECTION_ITEMS_NOT_IDISPATCH = -2147220066
    }

    /// <summary>
    /// axHelpHTML is 0, so an AxHelpStyle left at its default means HTML help, not Windows help.
    /// </summary>
    [Guid("2440FDF6-D7BD-44DF-A787-C95FBF4E1D89")]
    public enum AxHelpStyle
    {
        axHelpWindows = 1,
        axHelpHTML = 0
    }

    /// <summary>
    /// The members are the bits 1, 2 and 4, so they can be ORed together; no member is 0.
    /// </summary>
    [Guid("3CAA0CD4-7F45-4637-BC12-702558519440"), TypeLibType(TypeLibTypeFlags.FRestricted)]
    public enum AxIdleFlag
    {
        axIdlePriority = 4,
        axIdleNonPeriodic = 2,
        axIdlePeriodic = 1
    }

    /// <summary>
    /// Values 0 to 3 are separate reasons, not bits. Value 3 is axMsgLoopModalUserForm, not
    /// axMsgLoopDebug together with axMsgLoopDoEvents.
    /// </summary>
    [Guid("9A1054BA-C393-4A40-8CDF-514DA90873D3"), TypeLibType(TypeLibTypeFlags.FRestricted)]
    public enum AxMessageLoopReason
    {
        axMsgLoopDoEvents = 1,
        axMsgLoopDebug = 2,
        axMsgLoopFocusWait = 0,
        axMsgLoopModalUserForm = 3
    }

    /// <summary>
    /// The same number means different things here and in AxProcedureType. 3 is axProcKindGet here
    /// but axProcTypeFunction there, where a property get is 2. A cast from one enum to the other
    /// therefore changes the meaning, so map them member by member, not by value.
    /// </summary>
    [Guid("C72EF31A-A5B6-4B3F-812A-852F50883AB3")]
    public enum AxProcKind
    {
        axProcKindSet = 2,
        axProcKindProc = 0,
        axProcKindLet = 1,
        axProcKindGet = 3
    }

    /// <summary>
    /// axScopePublic is 0, so a default AxProcedureScope is public.
    /// </summary>
    [Guid("E7D4F5E9-C7EE-435A-9946-4C79FBD52A46")]
    public enum AxProcedureScope
    {
        axScopePublic = 0,
        axScopePrivate = 1
    }

    /// <summary>
    /// Property kinds take 0 to 2 (Let 0, Set 1, Get 2) and whole procedures take 3 to 5 (Function
    /// 3, Sub 4, EventSub 5).
    /// </summary>
    [Guid("F1C72CB7-7C49-4047-85C1-288C0B7C2915")]
    public enum AxProcedureType
    {
        axProcTypePropertyGet = 2,
        axProcTypeEventSub = 5,
        axProcTypeFunction = 3,
        axProcTypeSub = 4,
        axProcTypePropertyLet = 0,
        axProcTypePropertySet = 1
    }

    /// <summary>
    /// axProjectNormal is 0 and the others are the single bits 1, 2, 4 and 8, so flags combine by
    /// OR: axProjectHidden | axProjectDisableSave is 1 | 4 = 5. A test for axProjectNormal must
    /// compare the whole value with 0, because masking with 0 always yields 0.
    /// </summary>
    [Guid("C8CD6C28-8CBE-4465-9BFC-BF0CBD23CA52")]
    public enum AxProjectFlag
    {
        axProjectHidden = 1,
        axProjectDisableMacros = 2,
        axProjectDisableSave = 4,
        axProjectNormal = 0,
        axProjectThrowAwayCompiledState = 8
    }

    /// <summary>
    /// Values 0 to 5 each name one item kind. They are consecutive integers, not bits, so ORing two
    /// of them names a different kind: 1 | 2 is 3, which is axTypeHostProjectItem.
    /// </summary>
    [Guid("3CED86A1-A708-4810-9721-5F5E5587ADF8")]
    public enum AxProjectItemType
    {
        axTypeDesigner = 2,
        axTypeClassModule = 1,
        axTypeCodeModule = 0,
        axTypeHostClass = 4,
        axTypeHostProjectItem = 3,
        axTypeOther = 5
    }

    /// <summary>
    /// axModeDesign is 0, so default(AxProjectMode) is design mode. ModeChange in ApcProjectEvents
    /// passes one of these two values.
    /// </summary>
    [Guid("58523363-6085-4526-B396-52F42C7F4AEB")]
    public enum AxProjectMode
    {
        axModeDesign = 0,
        axModeRun = 1
    }

    /// <summary>
    /// axProtectionNone is 0 and User, Host and VBA are the bits 1, 2 and 4. They can be ORed
    /// together: Host | VBA gives 6.
    /// </summary>
    [Guid("784093FF-7221-4738-9AE0-5A240D69AF39")]
    public enum AxProjectProtection
    {
        axProtectionVBA = 4,
        axProtectionHost = 2,
        axProtectionNone = 0,
        axProtectionUser = 1
    }

    /// <summary>
    /// The built-in categories are negative, from -1 to -11, and axCategoryUserDefined is 0.
    /// CategoriesClass.Add takes one of these values as its Category argument.
    /// </summary>
    [Guid("1DD4A467-218C-429E-B24D-3A99938F2E32")]
    public enum AxPropertyCategory
    {
        axCategoryBehavior = -6,
        axCategoryAppearance = -5,
        axCategoryFont = -3,
        axCategoryPosition = -4,
        axCategoryText = -9,
        axCategoryData = -7,
        axCategoryList = -8,
        axCategoryScale = -10,
        axCategoryDDE = -11,
        axCategoryUserDefined = 0,
        axCategoryNil = -1,
        axCategoryMisc = -2
    }

    /// <summary>
    /// No member has the value 0, so default(AxSecurityLevel) is unnamed. The levels run from
    /// axSecurityNone at 1 up to axSecurityVeryHigh at 4.
    /// </summary>
    [Guid("CB3EDA41-77E0-4BE2-B884-9DC19566E8D6")]
    public enum AxSecurityLevel
    {
        axSecurityHigh = 3,
        axSecurityMedium = 2,
        axSecurityNone = 1,
        axSecurityVeryHigh = 4
    }

    /// <summary>
    /// axStepNone is 0 and is the default value.
    /// </summary>
    [Guid("116D6A5F-617A-4C07-91D5-85457695EB5F")]
    public enum AxStepMode
    {
        axStepInto = 1,
        axStepOver = 2,
        axStepNone = 0
    }

    /// <summary>
    /// A ComImport class with no class interface. Every call goes to the COM object through the
    /// interfaces it lists. Implementing IEnumerable lets foreach walk the collection:
    /// GetEnumerator uses DispId -4, the standard enumerator DispId, and its custom marshaler turns
    /// the COM enumerator into an IEnumerator.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("8CF102B4-86CE-498D-8987-84D178B98C69"), ComImport]
    public class CategoriesClass : IApcCategories, Categories, IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// PropertyName and the optional CategoryName are sent as BSTRs and Category as its integer
        /// value. The COM object's answer comes back as a Category interface reference.
        /// </summary>
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Category Add([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In] AxPropertyCategory Category, [Optional, In, MarshalAs(UnmanagedType.BStr)] string CategoryName);
    }

    /// <summary>
    /// DefaultMember("Name") makes Name the member that late-bound callers reach when they use the
    /// object without naming a member. Delete is carried out by the COM object like the methods of
    /// CategoriesClass.
    /// </summary>
    [Guid("E818C168-0862-4330-BD6D-CB54C6D45448"), DefaultMember("Name"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CategoryClass : IApcCategory, Category
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        public virtual extern void Delete();
    }
}
