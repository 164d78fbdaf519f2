/*
 * Declares the managed view of a COM dual interface for the UserMark collection under a Table,
 * with the shared collection layout: count, enumeration, refresh, parent and the default indexer,
 * then Create. The runtime forwards every call to the COM object, so the member order and DispIds
 * must match its type library.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ComImport()]
    [Guid("F162B3E7-E75A-4D12-9DCB-0C14D5628F80")]
    [TypeLibType((short)0x1040)]
    public interface UserMarks : OrgDbCollection
    {
        [DispId(0x60020000)]
        int Count {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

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
        UserMark this[[In] [MarshalAsAttribute(UnmanagedType.Struct)] object varItem] {
            [DispId(0)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030002)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        UserMark Create([MarshalAsAttribute(UnmanagedType.BStr)] [In] string bstrTitle, [In] OrgDbUserMarksEnum Options = OrgDbUserMarksEnum.ORGDB_USERMARKS_NORMAL);
    }
}
