/*
 * Declares the managed view of a COM dual interface for the Verb collection of a Document. It
 * offers count, enumeration, refresh, parent and the default indexer, and has no members for
 * adding items. Every call is forwarded to the COM object, so the member order and DispIds must
 * match its type library.
 */
namespace OrgDbServer31
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("0AAB02D6-794B-453D-8DA1-4140FDB72F65")]
    [TypeLibType((short)0x1040)]
    public interface Verbs : OrgDbCollection
    {
        [DispId(0x60020000)]
        int Count {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 with the enumerator marshaler turns the COM IEnumVARIANT into an IEnumerator
        /// for foreach.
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
        Document Parent {
            [DispId(0x60030000)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0)]
        Verb this[[In] [MarshalAsAttribute(UnmanagedType.Struct)] object varItem] {
            [DispId(0)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
