/*
 * Declares the managed side of a COM table object and the contracts it uses to report results and
 * events. TableClass has no managed bodies: each of its extern members is an InternalCall that the
 * runtime forwards to the COM object with the class's GUID, marshalling strings as BSTRs, object
 * parameters as VARIANTs and Array values as SAFEARRAYs. Sum returns an array whose elements are
 * SumResult objects, read through that dual interface. TableEventsDisp is the outgoing
 * dispinterface that the COM object invokes on subscribers. The two delegate types match the ref
 * bool signature of its BeforeDelete and BeforeInsert members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OrgDbServer31
{
    /// <summary>
    /// Hidden from COM, so it exists only for managed subscribers. The flag is marshalled both in
    /// and out, so a handler's change to pbContinue is passed back to the caller of the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void TableEventsDisp_BeforeDeleteEventHandler([In, Out] ref bool pbContinue);
    [ComVisible(false)]
    public delegate void TableEventsDisp_BeforeInsertEventHandler([In, Out] ref bool pbContinue);

    /// <summary>
    /// ComSourceInterfaces takes a list of event interface names, each ending in a null character,
    /// with an extra null at the end. The names here are TableEventsDisp and TableEventsDual.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// through the _Table and Table interfaces it implements.
    /// </summary>
    [ComImport]
    [Guid("17B2504C-3482-4C89-8977-3F514E6455FD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("OrgDbServer31.TableEventsDisp\0OrgDbServer31.TableEventsDual\0\0")]
    public class TableClass : _Table, Table
    {
        /// <summary>
        /// Like every member below, this has no managed body. MethodImplOptions.InternalCall plus
        /// ComImport makes the runtime dispatch the call to the COM object, and a failing HRESULT
        /// is raised as a managed exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        public virtual extern void Drop();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void Disconnect();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void ActivateAsMaster();

        /// <summary>
        /// The default for Nav is a C# optional parameter, so the compiler copies ORGDB_NAV_NORMAL
        /// into each call site. Changing a default here takes effect only after callers are
        /// recompiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743824)]
        public virtual extern void GoTop([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743825)]
        public virtual extern void GoBottom([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// Both arguments can be left out. A call like Skip() passes lRecs = 1 and Nav =
        /// ORGDB_NAV_NORMAL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743826)]
        public virtual extern void Skip([In] int lRecs = 1, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// varKey is marshalled as a VARIANT, so any boxed value can be passed as the key. The COM
        /// object decides how it is matched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743827)]
        public virtual extern bool Find([In][MarshalAs(UnmanagedType.Struct)] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743828)]
        public virtual extern bool FindOid([In][MarshalAs(UnmanagedType.BStr)] string bstrOid, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// TypeLibFunc(1) sets the restricted flag, which keeps this member out of ordinary
        /// type-library browsing. Unlike FindOid, it returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [DispId(1610743829)]
        public virtual extern void _FindOid([In][MarshalAs(UnmanagedType.BStr)] string bstrOid, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// varsaFields is passed as a VARIANT, so a SAFEARRAY of field identifiers can be passed in
        /// it. The int result and lSearchDirection are passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743830)]
        public virtual extern int SearchText([In][MarshalAs(UnmanagedType.BStr)] string bstrFind, [In][MarshalAs(UnmanagedType.Struct)] object varsaFields, [In] bool bMatchCase, [In] bool bWholeWordOnly, [In] int lSearchDirection, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743831)]
        public virtual extern void Read();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743832)]
        public virtual extern void Write([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743833)]
        public virtual extern void Insert([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743834)]
        public virtual extern void Delete([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// get_Record and set_Record share one DispId, so COM sees them as the getter and setter of
        /// a single Record property. The getter returns the SAFEARRAY as a managed Array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern Array get_Record();

        /// <summary>
        /// The setter takes the new field values as a VARIANT rather than a typed array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743837)]
        public virtual extern void set_Record([In][MarshalAs(UnmanagedType.Struct)] object ppsaFields);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743846)]
        public virtual extern void ToggleMark([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743847)]
        public virtual extern int MarkAll([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743848)]
        public virtual extern int UnmarkAll([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// The out parameter is marked Optional for COM clients. C# callers must still supply a
        /// variable. pMarkingTable is Optional too, and can be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743849)]
        public virtual extern int MarkCondition([In][MarshalAs(UnmanagedType.Interface)] ParserRequest pParserRequest, [Optional][Out] out int plMarkedRecs, [Optional][In][MarshalAs(UnmanagedType.Interface)] Table pMarkingTable, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743856)]
        public virtual extern int ReplaceRecords([In][MarshalAs(UnmanagedType.Interface)] ParserRequest pParserRequest, [In][MarshalAs(UnmanagedType.Struct)] object varsaFieldPrqs, [Optional][Out] out int plReplacedRecs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743857)]
        public virtual extern int DeleteRecords([In][MarshalAs(UnmanagedType.Interface)] ParserRequest pParserRequest, [Optional][Out] out int plDeletedRecs, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743858)]
        public virtual extern void ClearRecords();

        /// <summary>
        /// The read, write, delete and insert permissions follow the same pattern. The getter
        /// returns a Permission interface, and the setter takes a VARIANT, so a Permission object
        /// or another value can be assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743862)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_ReadPermission();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743862)]
        public virtual extern void set_ReadPermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743864)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_WritePermission();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743864)]
        public virtual extern void set_WritePermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        /// <summary>
        /// Related is a parameterised property getter: the table to test against is passed as a
        /// VARIANT, and a bool comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743868)]
        public virtual extern bool get_Related([In][MarshalAs(UnmanagedType.Struct)] object varTable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743871)]
        public virtual extern bool FindNext([In][MarshalAs(UnmanagedType.Struct)] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743875)]
        public virtual extern void DeleteDetail([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743876)]
        public virtual extern void SetMark([In] bool bSet, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743877)]
        public virtual extern void SetShowMarked([In] bool bShow, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743878)]
        public virtual extern void SetShowNotMarked([In] bool bShow, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743879)]
        public virtual extern int ToggleAllMarks([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// The getter and setter share a DispId, so together they form the indexed MarkedRecords
        /// property, keyed by Options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743881)]
        public virtual extern Array get_MarkedRecords([In] OrgDbUserMarksEnum Options = OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL);

        /// <summary>
        /// The index argument comes first and the assigned array last, as COM property puts
        /// require. That is why Options carries DefaultParameterValue here instead of being a
        /// trailing C# optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743881)]
        public virtual extern void set_MarkedRecords([In][Optional][DefaultParameterValue(OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL)] OrgDbUserMarksEnum Options, [In] ref Array ppsaMarkedRecords);

        /// <summary>
        /// A restricted variant that exchanges marked records as one BSTR rather than a SAFEARRAY.
        /// put__MarkedRecords is its setter-like counterpart and also takes Nav.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [DispId(1610743883)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get__MarkedRecords([In] OrgDbUserMarksEnum Options);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [DispId(1610743884)]
        public virtual extern void put__MarkedRecords([In] OrgDbUserMarksEnum Options, [In][MarshalAs(UnmanagedType.BStr)] string bstrMarkedRecords, [In] OrgDbNavEnum Nav);

        /// <summary>
        /// Sets marks through a method rather than the property. The array is passed by reference
        /// but marshalled only in, and Options and Nav have defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743885)]
        public virtual extern void SetMarkedRecords([In] ref Array ppsaMarkedRecords, [In] OrgDbUserMarksEnum Options = OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// One COM call fills all five counters through out parameters: total, marked, unmarked,
        /// related and visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743887)]
        public virtual extern void GetRecCount([Optional][Out] out int plTotal, [Optional][Out] out int plMarked, [Optional][Out] out int plUnmarked, [Optional][Out] out int plRelated, [Optional][Out] out int plVisible);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743892)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_DeletePermission();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743892)]
        public virtual extern void set_DeletePermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        /// <summary>
        /// The return is declared as a SAFEARRAY of VT_DISPATCH whose elements are SumResult, so
        /// each element of the returned Array can be cast to SumResult. The three parser requests
        /// are optional interface arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743898)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(SumResult))]
        public virtual extern Array Sum(
            [In][Optional][MarshalAs(UnmanagedType.Interface)] ParserRequest pPrqSum,
            [In][Optional][MarshalAs(UnmanagedType.Interface)] ParserRequest pPrqGroupBy,
            [In][Optional][MarshalAs(UnmanagedType.Interface)] ParserRequest pPrqCondition,
            [In] OrgDbSumEnum Options = OrgDbSumEnum.ORGDB_SUM_NORMAL);

        /// <summary>
        /// TypeLibFunc(65) combines the restricted flag (1) with the hidden flag (64). __GetValues
        /// and ___GetValues share GetValues' argument list minus the Options argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(65)]
        [DispId(1610743902)]
        public virtual extern Array __GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(65)]
        [DispId(1610743903)]
        public virtual extern Array ___GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743904)]
        public virtual extern bool FindPrev([In][MarshalAs(UnmanagedType.Struct)] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743905)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Permission get_InsertPermission();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743905)]
        public virtual extern void set_InsertPermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743908)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName([In] OrgDbDisplayNameEnum Options = OrgDbDisplayNameEnum.ORGDB_DISPLAYNAME_NORMAL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743911)]
        public virtual extern Array get_SpecialRecord([In] OrgDbFieldEvalModesEnum Mode = OrgDbFieldEvalModesEnum.ORGDB_FIELDEVALMODE_READ);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [DispId(1610743912)]
        public virtual extern Array get__SpecialRecord([In] OrgDbFieldEvalModesEnum Mode = OrgDbFieldEvalModesEnum.ORGDB_FIELDEVALMODE_READ);

        /// <summary>
        /// The field-and-request array is passed by reference but marshalled only in. lRecCount and
        /// Options go to the COM object unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743913)]
        public virtual extern Array GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount, [In] OrgDbGetValuesEnum Options = OrgDbGetValuesEnum.ORGDB_GETVALUES_NORMAL);

        /// <summary>
        /// Nav defaults to ORGDB_NAV_NORMAL, as in the navigation methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743924)]
        public virtual extern void RepairMarkedRecCount([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);
    }

    /// <summary>
    /// FDual marks this as a dual interface, so its getters can be called through the vtable or
    /// through IDispatch with the listed DispIds. It exposes getters only.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("47A4FA18-4BBF-4A9B-96DD-840CF19B0AD1")]
    public interface SumResult
    {
        /// <summary>
        /// Group is marshalled as a VARIANT, so its managed type depends on what the COM object
        /// stores for the group key.
        /// </summary>
        [DispId(1610743808)]
        object Group
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Count is an int. The statistics below are returned as doubles.
        /// </summary>
        [DispId(1610743809)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        double Sum
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }

        [DispId(1610743811)]
        double Min
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }

        [DispId(1610743812)]
        double Max
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }

        [DispId(1610743813)]
        double Avg
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        [DispId(1610743814)]
        double StDev
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }

        [DispId(1610743815)]
        double Var
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743815)]
            get;
        }
    }

    /// <summary>
    /// A pure dispinterface: the COM object fires each event by calling IDispatch::Invoke with the
    /// DispIds 1 to 7, so those ids must stay as declared.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("033EB428-3E3F-4F1E-A36C-FAC516D7FB03")]
    public interface TableEventsDisp
    {
        /// <summary>
        /// PreserveSig keeps the signature as declared, with no HRESULT translation into
        /// exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Changed([In] OrgDbTableChangedEnum ChangedAspect);

        /// <summary>
        /// As in the other ref bool events, the flag is passed in and out, so the value a sink
        /// leaves in it goes back to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void BeforeWrite([In][Out] ref bool pbContinue);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void BeforeInsert([In][Out] ref bool pbContinue);

        /// <summary>
        /// Carries the search text as a BSTR along with a ref bool busy flag that the sink can
        /// change.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SearchingText([In][MarshalAs(UnmanagedType.BStr)] string bstrFindText, [In][Out] ref bool pbBusy);

        /// <summary>
        /// Passes the Index being rebuilt and a busy flag, so the same event can be raised at more
        /// than one point of the rebuild.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Reindexing([In][MarshalAs(UnmanagedType.Interface)] Index pIndex, [In] bool bBusy);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void ModifyingFields([In] bool bBusy);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void BeforeDelete([In][Out] ref bool pbContinue);
    }
}
