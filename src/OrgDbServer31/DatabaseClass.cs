/*
 * Declares a creatable COM class whose methods are all extern with InternalCall, so no managed
 * code runs: the runtime forwards each call to the COM object registered under the class GUID.
 * Creating one with new goes through COM activation. Calls reach the object through the _Database
 * and Database interfaces it implements, because ClassInterfaceType.None stops a class interface
 * of its own from being exposed. Properties appear as get_ and set_ method pairs that share one
 * DispId. Events raised by the object come back through DatabaseEventsDisp and DatabaseEventsDual,
 * the two source interfaces listed on the class.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The source interface list is a single string. Each interface name ends with a nul character,
    /// and the list ends with a second nul, so clients can connect to either DatabaseEventsDisp or
    /// DatabaseEventsDual.
    /// </summary>
    [ComImport()]
    [Guid("4D20771F-76D3-4AFB-BE35-2875DB4B2F44")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("OrgDbServer31.DatabaseEventsDisp\0OrgDbServer31.DatabaseEventsDual\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DatabaseClass : _Database, Database
    {
        
        /// <summary>
        /// When a C# caller omits Timeout, the compiler passes the tick count in DateTimeConstant
        /// as the DateTime. bRetainThisSession has an ordinary default of false. Which of these
        /// values the object acts on is decided inside the COM object.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Shutdown([In()] [Optional()] [DateTimeConstant(599264352000000000)] System.DateTime Timeout, [In()] bool bRetainThisSession = false);
        
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Drop();
        
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginRead();
        
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndRead();
        
        /// <summary>
        /// _BeginTransaction, _Commit and _Rollback are marked restricted and hidden, so
        /// type-library browsers don't list them and macro languages can't call them.
        /// BeginTransaction, Commit and Rollback, which take an OrgDbTransactionTypesEnum, are the
        /// visible methods of those names.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void _BeginTransaction();
        
        [DispId(1610743819)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Commit();
        
        [DispId(1610743820)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void _Rollback();
        
        /// <summary>
        /// The getter and setter share DispId 1610743846, which binds them as the get and put
        /// halves of one ReadPermission property. The getter returns a Permission interface, but
        /// the setter takes an object marshaled as a VARIANT, so the compiler does not require a
        /// Permission argument.
        /// </summary>
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_ReadPermission();
        
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ReadPermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppPermission);
        
        /// <summary>
        /// WritePermission uses the same pairing as ReadPermission, on DispId 1610743848, with a
        /// Permission getter and a VARIANT setter.
        /// </summary>
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_WritePermission();
        
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_WritePermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppPermission);
        
        /// <summary>
        /// varPermission is marshaled as a VARIANT, like the permission setters' argument, and the
        /// answer comes back as a managed bool.
        /// </summary>
        [DispId(1610743850)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsPermitted([In()] [MarshalAs(UnmanagedType.Struct)] object varPermission);
        
        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Analyse([In()] [MarshalAs(UnmanagedType.BStr)] string bstrRootPath);
        
        /// <summary>
        /// Options, bstrNewAdminUserName and varsaTablesToSave are marked Optional, so C# callers
        /// may leave them out. varsaTablesToSave is sent as a VARIANT, and the result comes back as
        /// a Database interface.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Database SaveAs([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In()] [Optional()] OrgDbSaveAsEnum Options, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string bstrNewAdminUserName, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object varsaTablesToSave);
        
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Compact([In()] bool bReindexAllTables);
        
        /// <summary>
        /// Both journal settings come back through out parameters, and the BSTR path is turned into
        /// a managed string. SetJournalOptions takes the same path and size pair.
        /// </summary>
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetJournalOptions([MarshalAs(UnmanagedType.BStr)][Out()] out string pbstrJournalPath, [Out()] out int plJournalSize);
        
        [DispId(1610743872)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetJournalOptions([In()] [MarshalAs(UnmanagedType.BStr)] string bstrJournalPath, [In()] int lJournalSize);
        
        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearErrorLog();
        
        /// <summary>
        /// Only Options can be omitted here. The file name, user name and password are all required
        /// and are each marshaled as a BSTR.
        /// </summary>
        [DispId(1610743880)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [Optional()] OrgDbOpenEnum Options);
        
        /// <summary>
        /// lcid is passed as a plain int, and nothing on the managed side checks that it is a valid
        /// locale identifier.
        /// </summary>
        [DispId(1610743881)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Create([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In()] int lcid, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrLicense);
        
        [DispId(1610743882)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateFromTemplate([In()] [MarshalAs(UnmanagedType.BStr)] string bstrTemplateFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrNewFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrLicense);
        
        /// <summary>
        /// BeginTransaction, Commit, Rollback, get_Transacting and get_Access each take the same
        /// optional OrgDbTransactionTypesEnum, so one value can be used to start, query and end a
        /// transaction type.
        /// </summary>
        [DispId(1610743883)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginTransaction([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743884)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Commit([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743885)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rollback([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Transacting([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        /// <summary>
        /// _NewSession is restricted and hidden, like the other underscore methods. NewSession
        /// further down also returns a Database and takes an OrgDbNewSessionEnum whose default is
        /// ORGDB_NEWSESSION_NORMAL.
        /// </summary>
        [DispId(1610743887)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Database _NewSession();
        
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MakeSqlStructureConsistent();
        
        /// <summary>
        /// This method is marked hidden but not restricted, so browsers leave it out while macro
        /// languages can still call it.
        /// </summary>
        [DispId(1610743892)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetFieldSqlNames();
        
        [DispId(1610743895)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Access get_Access([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743898)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        
        /// <summary>
        /// Unlike the Optional parameters elsewhere in the class, Options has a real C# default,
        /// ORGDB_DISPLAYNAME_NORMAL, which the compiler passes when the argument is omitted.
        /// </summary>
        [DispId(1610743900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName([In()] OrgDbDisplayNameEnum Options = OrgDbDisplayNameEnum.ORGDB_DISPLAYNAME_NORMAL);
        
        [DispId(1610743901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Database NewSession([In()] OrgDbNewSessionEnum Options = OrgDbNewSessionEnum.ORGDB_NEWSESSION_NORMAL);
        
        /// <summary>
        /// DefaultReadPermission and DefaultWritePermission use the same get/put pairing on DispIds
        /// 1610743902 and 1610743904: the getter returns Permission and the setter takes a VARIANT.
        /// </summary>
        [DispId(1610743902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_DefaultReadPermission();
        
        [DispId(1610743902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DefaultReadPermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppDefaultReadPermission);
        
        [DispId(1610743904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_DefaultWritePermission();
        
        [DispId(1610743904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DefaultWritePermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppDefaultWritePermission);
    }
}
