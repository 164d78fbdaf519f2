/*
 * Declares a managed binding to a COM table object; the runtime routes each call to the native
 * implementation found by the interface GUID, so none of these methods has a managed body. The
 * members move a cursor through records and look records up by key or by the string that FindOid
 * takes. Others read and write the current record as an array, mark records and act on the marked
 * set, and run bulk replace, delete and sum operations driven by ParserRequest objects. Most take
 * a trailing OrgDbNavEnum whose default is ORGDB_NAV_NORMAL, so callers may leave it out.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OrgDbServer31
	{
	/// <summary>
	/// The GUID must match the interface identifier the native object answers to in QueryInterface;
	/// if it changes, every cast to this interface fails at run time.
	/// </summary>
	[Guid("AAC3673C-4782-4029-951A-EAB885745F3B")]
	[TypeLibType(4160)]
	[ComImport]
	public interface _Table
		{
		/// <summary>
		/// Declaration order matters, because for a ComImport interface the runtime binds each call
		/// by vtable slot in the order written here, and the default interface type is dual.
		/// Inserting, removing or reordering members shifts every later slot and calls the wrong
		/// native method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743810)]
		void Drop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743811)]
		void Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743819)]
		void ActivateAsMaster();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743824)]
		void GoTop([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743825)]
		void GoBottom([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// Both arguments have defaults, so Skip() sends a count of 1 and ORGDB_NAV_NORMAL; the
		/// count is a signed 32-bit value and is passed to the native side as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743826)]
		void Skip([In] int lRecs = 1, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// varKey is marshalled as a VARIANT, so a boxed value, a string or a COM object can be
		/// passed; the bool result comes from the native call's return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743827)]
		bool Find([MarshalAs(UnmanagedType.Struct)][In] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743828)]
		bool FindOid([MarshalAs(UnmanagedType.BStr)][In] string bstrOid, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// Takes the same arguments as FindOid but returns nothing, so a caller gets no bool result
		/// from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(1610743829)]
		void _FindOid([MarshalAs(UnmanagedType.BStr)][In] string bstrOid, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// varsaFields travels as a VARIANT and the two flags as bools; only Nav has a default, so
		/// the first five arguments must all be supplied.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743830)]
		int SearchText([MarshalAs(UnmanagedType.BStr)][In] string bstrFind, [MarshalAs(UnmanagedType.Struct)][In] object varsaFields, [In] bool bMatchCase, [In] bool bWholeWordOnly, [In] int lSearchDirection, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743831)]
		void Read();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743832)]
		void Write([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743833)]
		void Insert([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743834)]
		void Delete([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// get_Record and set_Record share one DispId, which is how COM pairs the getter and setter
		/// of a single property. The getter returns an Array, while the setter takes a VARIANT, so
		/// the value handed in is boxed as object.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743837)]
		Array get_Record();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743837)]
		void set_Record([MarshalAs(UnmanagedType.Struct)][In] object ppsaFields);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743846)]
		void ToggleMark([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743847)]
		int MarkAll([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743848)]
		int UnmarkAll([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// The int return value and plMarkedRecs are separate outputs of one call; pMarkingTable is
		/// optional and typed as Table, not _Table.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743849)]
		int MarkCondition([MarshalAs(UnmanagedType.Interface)][In] ParserRequest pParserRequest, [Optional][Out] out int plMarkedRecs, [Optional][MarshalAs(UnmanagedType.Interface)][In] Table pMarkingTable, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// varsaFieldPrqs is marshalled as a VARIANT, unlike the ParserRequest interface pointer
		/// before it, and this method has no Nav parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743856)]
		int ReplaceRecords([MarshalAs(UnmanagedType.Interface)][In] ParserRequest pParserRequest, [MarshalAs(UnmanagedType.Struct)][In] object varsaFieldPrqs, [Optional][Out] out int plReplacedRecs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743857)]
		int DeleteRecords([MarshalAs(UnmanagedType.Interface)][In] ParserRequest pParserRequest, [Optional][Out] out int plDeletedRecs, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743858)]
		void ClearRecords();

		/// <summary>
		/// Each Permission getter returns an interface pointer while its setter takes a VARIANT, so
		/// a setter accepts any object the marshaller can wrap.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743862)]
		Permission get_ReadPermission();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743862)]
		void set_ReadPermission([MarshalAs(UnmanagedType.Struct)][In] object ppPermission);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743864)]
		Permission get_WritePermission();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743864)]
		void set_WritePermission([MarshalAs(UnmanagedType.Struct)][In] object ppPermission);

		/// <summary>
		/// A parameterized getter taking a VARIANT, with no matching setter declared here.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743868)]
		bool get_Related([MarshalAs(UnmanagedType.Struct)][In] object varTable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743871)]
		bool FindNext([MarshalAs(UnmanagedType.Struct)][In] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743875)]
		void DeleteDetail([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743876)]
		void SetMark([In] bool bSet, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743877)]
		void SetShowMarked([In] bool bShow, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743878)]
		void SetShowNotMarked([In] bool bShow, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743879)]
		int ToggleAllMarks([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743881)]
		Array get_MarkedRecords([In] OrgDbUserMarksEnum Options = OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL);

		/// <summary>
		/// Options uses the DefaultParameterValue attribute rather than the = syntax because it
		/// comes before the required ref array; C# only allows = defaults after required
		/// parameters, and this order matches the native argument order.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743881)]
		void set_MarkedRecords([In][Optional][DefaultParameterValue(OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL)] OrgDbUserMarksEnum Options, [In] ref Array ppsaMarkedRecords);

		[TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743883)]
		string get__MarkedRecords([In] OrgDbUserMarksEnum Options);

		/// <summary>
		/// Unlike the Array-based MarkedRecords accessors, this pair passes a BSTR, and Nav has no
		/// default in this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(1610743884)]
		void put__MarkedRecords([In] OrgDbUserMarksEnum Options, [MarshalAs(UnmanagedType.BStr)][In] string bstrMarkedRecords, [In] OrgDbNavEnum Nav);

		/// <summary>
		/// ppsaMarkedRecords is passed by ref, so the native side receives a pointer to the
		/// caller's SAFEARRAY reference; here the array comes first and both enum arguments are
		/// defaulted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743885)]
		void SetMarkedRecords([In] ref Array ppsaMarkedRecords, [In] OrgDbUserMarksEnum Options = OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		/// <summary>
		/// All five counts are out parameters, filled by a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743887)]
		void GetRecCount([Optional][Out] out int plTotal, [Optional][Out] out int plMarked, [Optional][Out] out int plUnmarked, [Optional][Out] out int plRelated, [Optional][Out] out int plVisible);

		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743892)]
		Permission get_DeletePermission();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743892)]
		void set_DeletePermission([MarshalAs(UnmanagedType.Struct)][In] object ppPermission);

		/// <summary>
		/// The return value is marshalled as a SAFEARRAY of IDispatch pointers typed as SumResult,
		/// so elements of the returned Array can be cast to SumResult. All three ParserRequest
		/// arguments are optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743898)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH, SafeArrayUserDefinedSubType = typeof(SumResult))]
		Array Sum([Optional][MarshalAs(UnmanagedType.Interface)][In] ParserRequest pPrqSum, [Optional][MarshalAs(UnmanagedType.Interface)][In] ParserRequest pPrqGroupBy, [Optional][MarshalAs(UnmanagedType.Interface)][In] ParserRequest pPrqCondition, [In] OrgDbSumEnum Options = OrgDbSumEnum.ORGDB_SUM_NORMAL);

		/// <summary>
		/// __GetValues and ___GetValues have the signature of GetValues without its Options
		/// argument; ppsaFieldsAndPrqs is passed by ref and lRecCount is a plain int.
		/// </summary>
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743902)]
		Array __GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount);

		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743903)]
		Array ___GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743904)]
		bool FindPrev([MarshalAs(UnmanagedType.Struct)][In] object varKey, [In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610743905)]
		Permission get_InsertPermission();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743905)]
		void set_InsertPermission([MarshalAs(UnmanagedType.Struct)][In] object ppPermission);

		/// <summary>
		/// The BSTR result is converted to a managed string, and Options defaults to
		/// ORGDB_DISPLAYNAME_NORMAL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610743908)]
		string get_DisplayName([In] OrgDbDisplayNameEnum Options = OrgDbDisplayNameEnum.ORGDB_DISPLAYNAME_NORMAL);

		/// <summary>
		/// Mode defaults to ORGDB_FIELDEVALMODE_READ, both here and in the underscore-prefixed
		/// variant below, which has its own DispId.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743911)]
		Array get_SpecialRecord([In] OrgDbFieldEvalModesEnum Mode = OrgDbFieldEvalModesEnum.ORGDB_FIELDEVALMODE_READ);

		[SpecialName]
		[TypeLibFunc(1)]
		[DispId(1610743912)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Array get__SpecialRecord([In] OrgDbFieldEvalModesEnum Mode = OrgDbFieldEvalModesEnum.ORGDB_FIELDEVALMODE_READ);

		/// <summary>
		/// Options defaults to ORGDB_GETVALUES_NORMAL; the array argument is passed by ref as in
		/// the two variants above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743913)]
		Array GetValues([In] ref Array ppsaFieldsAndPrqs, [In] int lRecCount, [In] OrgDbGetValuesEnum Options = OrgDbGetValuesEnum.ORGDB_GETVALUES_NORMAL);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743924)]
		void RepairMarkedRecCount([In] OrgDbNavEnum Nav = OrgDbNavEnum.ORGDB_NAV_NORMAL);
		}
}
