/*
 * Declares the managed view of a COM dual interface for a collection of UserMarkExpression objects
 * owned by a Table. The runtime forwards every call to the COM object, so each member's position
 * fixes its vtable slot and each DispId fixes its late-bound id; changing either breaks calls.
 * Items are read through the default indexer, added through Create at a given index or through
 * Append, and reordered through SetOrder.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ComImport()]
    [Guid("13CAF1E3-3EF0-4609-8EE1-861DFD8616DA")]
    [TypeLibType((short)0x1040)]
    public interface UserMarkExpressions : OrgDbCollection
    {
        [DispId(0x60020000)]
        int Count {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enum id, and the custom marshaler wraps the returned
        /// IEnumVARIANT so foreach works; flag 0x1 marks the member restricted.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc((short)0x1)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(0x60030000)]
        Table Parent {
            [DispId(0x60030000)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0)]
        UserMarkExpression this[[In] [MarshalAsAttribute(UnmanagedType.Struct)] object varItem] {
            [DispId(0)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030002)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        UserMarkExpression Create([In] Int32 lIndex, [MarshalAsAttribute(UnmanagedType.BStr)] [In] string bstrTitle, [MarshalAsAttribute(UnmanagedType.Interface)] [In] ParserRequest pParserRequest, [Optional] [MarshalAsAttribute(UnmanagedType.Interface)] [In] Table pMarkingTable);
        
        [DispId(0x60030003)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        UserMarkExpression Append([MarshalAsAttribute(UnmanagedType.BStr)] [In] string bstrTitle, [MarshalAsAttribute(UnmanagedType.Interface)] [In] ParserRequest pParserRequest, [Optional] [MarshalAsAttribute(UnmanagedType.Interface)] [In] Table pMarkingTable);
        
        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOrder([In] ref Array ppsaIndexes);
    }
}
