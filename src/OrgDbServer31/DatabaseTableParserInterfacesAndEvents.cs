/*
 * Declarations of the server's type library that the other files of this part use but do not
 * declare. The IIDs of _Database, _Parser and of the interfaces used only as types are not given
 * anywhere in these sources, so the Guids below are new ones, not the server's.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Has no InterfaceType attribute, so interop treats it as a dual interface. Early-bound calls
    /// then go through vtable slots in declaration order, so members must not be reordered,
    /// inserted or removed, even though each also carries a DispId.
    /// </summary>
    [ComImport]
    [Guid("88F1BD9F-4A4A-4EBC-8E44-2409434E6F30")]
    [TypeLibType(4160)]
    public interface _Database
    {
        /// <summary>
        /// Timeout is optional, with a constant default given by DateTimeConstant, and
        /// bRetainThisSession defaults to false. A call of Shutdown() with no arguments therefore
        /// uses both defaults.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown([In()] [Optional()] [DateTimeConstant(599264352000000000)] System.DateTime Timeout, [In()] bool bRetainThisSession = false);
        
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Drop();
        
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRead();
        
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EndRead();
        
        /// <summary>
        /// Hidden, restricted transaction calls with no arguments. The public BeginTransaction,
        /// Commit and Rollback further down take an optional OrgDbTransactionTypesEnum instead.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void _BeginTransaction();
        
        [DispId(1610743819)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _Commit();
        
        [DispId(1610743820)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _Rollback();
        
        /// <summary>
        /// The getter and setter of one COM property share DispId 1610743846. C# sees them as two
        /// ordinary methods, so callers write get_ReadPermission() and set_ReadPermission(value),
        /// not a property. The setter takes an object marshaled as a VARIANT, while the getter
        /// returns a Permission reference.
        /// </summary>
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ReadPermission();
        
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ReadPermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppPermission);
        
        /// <summary>
        /// The same get and set pairing as ReadPermission, on DispId 1610743848.
        /// </summary>
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_WritePermission();
        
        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_WritePermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppPermission);
        
        /// <summary>
        /// varPermission is sent as a VARIANT, so any object may be passed; the answer comes back
        /// as a bool.
        /// </summary>
        [DispId(1610743850)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsPermitted([In()] [MarshalAs(UnmanagedType.Struct)] object varPermission);
        
        [DispId(1610743853)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Analyse([In()] [MarshalAs(UnmanagedType.BStr)] string bstrRootPath);
        
        /// <summary>
        /// Options, bstrNewAdminUserName and varsaTablesToSave are optional. The call returns its
        /// own Database reference, separate from the one it was called on.
        /// </summary>
        [DispId(1610743863)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database SaveAs([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In()] [Optional()] OrgDbSaveAsEnum Options, [In()] [Optional()] [MarshalAs(UnmanagedType.BStr)] string bstrNewAdminUserName, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object varsaTablesToSave);
        
        [DispId(1610743864)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Compact([In()] bool bReindexAllTables);
        
        /// <summary>
        /// Both values come back through out parameters: the path as a BSTR turned into a string,
        /// and the size as a 32-bit integer. SetJournalOptions takes the same pair in.
        /// </summary>
        [DispId(1610743871)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetJournalOptions([MarshalAs(UnmanagedType.BStr)][Out()] out string pbstrJournalPath, [Out()] out int plJournalSize);
        
        [DispId(1610743872)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetJournalOptions([In()] [MarshalAs(UnmanagedType.BStr)] string bstrJournalPath, [In()] int lJournalSize);
        
        [DispId(1610743879)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearErrorLog();
        
        [DispId(1610743880)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [Optional()] OrgDbOpenEnum Options);
        
        /// <summary>
        /// lcid is passed as a 32-bit integer among the BSTR arguments. Create and
        /// CreateFromTemplate both take a license string as their last argument.
        /// </summary>
        [DispId(1610743881)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Create([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In()] int lcid, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrLicense);
        
        [DispId(1610743882)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CreateFromTemplate([In()] [MarshalAs(UnmanagedType.BStr)] string bstrTemplateFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrNewFileName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrUserName, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrLicense);
        
        /// <summary>
        /// XType is optional here and on Commit, Rollback, get_Transacting and get_Access.
        /// </summary>
        [DispId(1610743883)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginTransaction([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743884)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Commit([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743885)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Rollback([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        /// <summary>
        /// A property that takes an argument, so it is declared as a get_ method that returns a
        /// bool for the given XType.
        /// </summary>
        [DispId(1610743886)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_Transacting([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        /// <summary>
        /// Hidden and restricted, with no arguments, next to NewSession below, whose Options
        /// defaults to ORGDB_NEWSESSION_NORMAL.
        /// </summary>
        [DispId(1610743887)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database _NewSession();
        
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void MakeSqlStructureConsistent();
        
        [DispId(1610743892)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetFieldSqlNames();
        
        [DispId(1610743895)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Access get_Access([In()] [Optional()] OrgDbTransactionTypesEnum XType);
        
        [DispId(1610743898)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        /// Options defaults to ORGDB_DISPLAYNAME_NORMAL, so get_DisplayName() with no arguments
        /// asks for the normal form.
        /// </summary>
        [DispId(1610743900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DisplayName([In()] OrgDbDisplayNameEnum Options = OrgDbDisplayNameEnum.ORGDB_DISPLAYNAME_NORMAL);
        
        [DispId(1610743901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Database NewSession([In()] OrgDbNewSessionEnum Options = OrgDbNewSessionEnum.ORGDB_NEWSESSION_NORMAL);
        
        [DispId(1610743902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_DefaultReadPermission();
        
        /// <summary>
        /// Same get and set pairing as ReadPermission, on DispId 1610743902; the default write
        /// permission pair below uses 1610743904.
        /// </summary>
        [DispId(1610743902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_DefaultReadPermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppDefaultReadPermission);
        
        [DispId(1610743904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_DefaultWritePermission();
        
        [DispId(1610743904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_DefaultWritePermission([In()] [MarshalAs(UnmanagedType.Struct)] object ppDefaultWritePermission);
    }

    // Database, Table and Parser and their classes list no _Event interface: C# cannot give
    // DatabaseClass both its Shutdown method and a Shutdown event, nor a [ComImport] class an
    // explicit extern event. Handlers are added through the X_Event interfaces.
    [ComImport]
    [Guid("88F1BD9F-4A4A-4EBC-8E44-2409434E6F30")]
    [CoClass(typeof(DatabaseClass))]
    public interface Database : _Database
    {
    }

    /// <summary>
    /// CoClass(typeof(TableClass)) lets C# code write new Table(), which creates the COM class
    /// TableClass and hands it back typed as Table. Database and Parser follow the same pattern
    /// with their own classes.
    /// </summary>
    [ComImport]
    [Guid("AAC3673C-4782-4029-951A-EAB885745F3B")]
    [CoClass(typeof(TableClass))]
    public interface Table : _Table
    {
    }

    /// <summary>
    /// Also a dual interface by TypeLibType, with the same rule as _Database: declaration order
    /// fixes the vtable slots.
    /// </summary>
    [ComImport]
    [Guid("BF4D78A1-B2EC-46B0-9958-8A55F23D3017")]
    [TypeLibType(4160)]
    public interface _Parser
    {
        [DispId(1610743809)]
        [TypeLibFunc(65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ParserRequest _CreateRequest([In()] [MarshalAs(UnmanagedType.BStr)] string bstrExpr);

        /// <summary>
        /// Returns an int and also gives back an error number through the out parameter
        /// plErrorNumber.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CheckExpression([In()] [MarshalAs(UnmanagedType.BStr)] string bstrExpr, [Optional()] out int plErrorNumber);

        /// <summary>
        /// Options defaults to ORGDB_CREATEREQUEST_NORMAL. The hidden _CreateRequest above takes
        /// only the expression.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ParserRequest CreateRequest([In()] [MarshalAs(UnmanagedType.BStr)] string bstrExpr, [In()] OrgDbCreateRequestEnum Options = OrgDbCreateRequestEnum.ORGDB_CREATEREQUEST_NORMAL);
    }

    /// <summary>
    /// Uses the same Guid as _Parser, just as Database uses _Database's, so both names refer to one
    /// COM interface.
    /// </summary>
    [ComImport]
    [Guid("BF4D78A1-B2EC-46B0-9958-8A55F23D3017")]
    [CoClass(typeof(ParserClass))]
    public interface Parser : _Parser
    {
    }

    /// <summary>
    /// Declares no members, so managed code can hold and pass an Index reference, as Reindexing
    /// does, but cannot call anything through it without late binding.
    /// </summary>
    [ComImport]
    [Guid("C4D828F9-4828-4C7E-9A1C-DE4C92CDD225")]
    [TypeLibType(4160)]
    public interface Index
    {
    }

    [ComImport]
    [Guid("AD83A5FF-81B9-479E-8E4E-006A700E8401")]
    [TypeLibType(4160)]
    public interface Field
    {
    }

    /// <summary>
    /// The type returned by the permission getters of _Database. Like Index, it declares no
    /// members.
    /// </summary>
    [ComImport]
    [Guid("08EA9150-E1A9-41EC-94BB-D9417AB9DE49")]
    [TypeLibType(4160)]
    public interface Permission
    {
    }

    [ComImport]
    [Guid("9AADAD1B-E3A9-48C6-9FC7-2938D0046F53")]
    [TypeLibType(4160)]
    public interface User
    {
    }

    [ComImport]
    [Guid("D8D362E3-9EF1-41BD-BD31-4285DFBF894C")]
    [TypeLibType(4160)]
    public interface UserMark
    {
    }

    [ComImport]
    [Guid("9BED528C-C27A-4C98-935C-D8EF1E33E4F2")]
    [TypeLibType(4160)]
    public interface UserMarkExpression
    {
    }

    /// <summary>
    /// Returned by CreateRequest and _CreateRequest. It declares no members, so a request can only
    /// be held and passed on.
    /// </summary>
    [ComImport]
    [Guid("EE7BD4C4-14E8-4481-9712-D0D16DDFB0CD")]
    [TypeLibType(4160)]
    public interface ParserRequest
    {
    }

    /// <summary>
    /// Handler types for TableEventsDisp events. Parameters such as pbContinue and pbBusy reach the
    /// handler by reference, so a handler can change the value the caller passed in.
    /// </summary>
    [ComVisible(false)]
    public delegate void TableEventsDisp_ChangedEventHandler([In] OrgDbTableChangedEnum ChangedAspect);
    [ComVisible(false)]
    public delegate void TableEventsDisp_BeforeWriteEventHandler([In, Out] ref bool pbContinue);
    [ComVisible(false)]
    public delegate void TableEventsDisp_SearchingTextEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrFindText, [In, Out] ref bool pbBusy);
    [ComVisible(false)]
    public delegate void TableEventsDisp_ReindexingEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Index pIndex, [In] bool bBusy);
    [ComVisible(false)]
    public delegate void TableEventsDisp_ModifyingFieldsEventHandler([In] bool bBusy);

    /// <summary>
    /// ComEventInterface links this event interface to its source interface, TableEventsDisp, and
    /// to TableEventsDisp_EventProvider. The runtime uses that provider to carry out adding and
    /// removing handlers for these events on the COM object.
    /// </summary>
    [ComEventInterface(typeof(TableEventsDisp), typeof(TableEventsDisp_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TableEventsDisp_Event
    {
        event TableEventsDisp_ChangedEventHandler Changed;
        event TableEventsDisp_BeforeWriteEventHandler BeforeWrite;
        event TableEventsDisp_BeforeInsertEventHandler BeforeInsert;
        event TableEventsDisp_SearchingTextEventHandler SearchingText;
        event TableEventsDisp_ReindexingEventHandler Reindexing;
        event TableEventsDisp_ModifyingFieldsEventHandler ModifyingFields;
        event TableEventsDisp_BeforeDeleteEventHandler BeforeDelete;
    }

    /// <summary>
    /// A dual interface. Early-bound callers use vtable slots in declaration order and late-bound
    /// callers use DispIds 1 to 7, which here follow the same order, so any change must keep both
    /// in step.
    /// </summary>
    [ComImport]
    [Guid("5817BDF0-F2A6-4EA3-97B8-82103F9A1E21")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface TableEventsDual
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Changed([In] OrgDbTableChangedEnum ChangedAspect);

        /// <summary>
        /// pbContinue is passed in and out by reference. BeforeInsert and BeforeDelete have the
        /// same shape.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeWrite([In][Out] ref bool pbContinue);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeInsert([In][Out] ref bool pbContinue);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SearchingText([In][MarshalAs(UnmanagedType.BStr)] string bstrFindText, [In][Out] ref bool pbBusy);

        /// <summary>
        /// pIndex arrives as an Index interface reference and bBusy as a plain bool.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reindexing([In][MarshalAs(UnmanagedType.Interface)] Index pIndex, [In] bool bBusy);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ModifyingFields([In] bool bBusy);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeforeDelete([In][Out] ref bool pbContinue);
    }

    /// <summary>
    /// One handler type for each TableEventsDual method, with the same parameter list, including
    /// BeforeInsert and BeforeDelete at the end.
    /// </summary>
    [ComVisible(false)]
    public delegate void TableEventsDual_ChangedEventHandler([In] OrgDbTableChangedEnum ChangedAspect);
    [ComVisible(false)]
    public delegate void TableEventsDual_BeforeWriteEventHandler([In, Out] ref bool pbContinue);
    [ComVisible(false)]
    public delegate void TableEventsDual_SearchingTextEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrFindText, [In, Out] ref bool pbBusy);
    [ComVisible(false)]
    public delegate void TableEventsDual_ReindexingEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Index pIndex, [In] bool bBusy);
    [ComVisible(false)]
    public delegate void TableEventsDual_ModifyingFieldsEventHandler([In] bool bBusy);
    [ComVisible(false)]
    public delegate void TableEventsDual_BeforeInsertEventHandler([In, Out] ref bool pbContinue);
    [ComVisible(false)]
    public delegate void TableEventsDual_BeforeDeleteEventHandler([In, Out] ref bool pbContinue);

    /// <summary>
    /// Same arrangement as TableEventsDisp_Event, wired to TableEventsDual and its own event
    /// provider.
    /// </summary>
    [ComEventInterface(typeof(TableEventsDual), typeof(TableEventsDual_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface TableEventsDual_Event
    {
        event TableEventsDual_ChangedEventHandler Changed;
        event TableEventsDual_BeforeWriteEventHandler BeforeWrite;
        event TableEventsDual_BeforeInsertEventHandler BeforeInsert;
        event TableEventsDual_SearchingTextEventHandler SearchingText;
        event TableEventsDual_ReindexingEventHandler Reindexing;
        event TableEventsDual_ModifyingFieldsEventHandler ModifyingFields;
        event TableEventsDual_BeforeDeleteEventHandler BeforeDelete;
    }

    /// <summary>
    /// Two events, MsgBox and ClientText, wired to the source interface ParserEventsDisp through
    /// ParserEventsDisp_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(ParserEventsDisp), typeof(ParserEventsDisp_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ParserEventsDisp_Event
    {
        event ParserEventsDisp_MsgBoxEventHandler MsgBox;
        event ParserEventsDisp_ClientTextEventHandler ClientText;
    }

    /// <summary>
    /// The same two events for the ParserEventsDual source, with handler types of their own.
    /// </summary>
    [ComEventInterface(typeof(ParserEventsDual), typeof(ParserEventsDual_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ParserEventsDual_Event
    {
        event ParserEventsDual_MsgBoxEventHandler MsgBox;
        event ParserEventsDual_ClientTextEventHandler ClientText;
    }
}
