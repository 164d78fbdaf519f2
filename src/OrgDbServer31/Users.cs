/*
 * Declares the managed view of a COM dual interface for the User collection of a Database. Besides
 * the shared collection members it exposes CurrentUser and two creation methods: _Create, which
 * takes a bool, and Create, which takes an activity enum. Calls pass straight to the COM object,
 * so each member's position sets its vtable slot and the order must stay as declared.
 */
namespace OrgDbServer31
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;

    [ComImport()]
    [Guid("AE1DCC88-CF86-468C-A25F-139556D07FA0")]
    [TypeLibType((short)0x1040)]
    public interface Users : OrgDbCollection
    {
        [DispId(0x60020000)]
        int Count {
            [DispId(0x60020000)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 with the enumerator marshaler lets foreach walk the users through the COM
        /// IEnumVARIANT.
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
        Database Parent {
            [DispId(0x60030000)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0)]
        User this[[In] [MarshalAsAttribute(UnmanagedType.Struct)] object varItem] {
            [DispId(0)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Flag 0x41 marks _Create restricted and hidden; it must stay declared here, because
        /// removing it would shift CurrentUser and Create into the wrong slots.
        /// </summary>
        [DispId(0x60030002)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        User _Create([MarshalAsAttribute(UnmanagedType.BStr)] [In] string bstrName, [In] bool bActive = true);
        
        [DispId(0x60030003)]
        User CurrentUser {
            [DispId(0x60030003)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030004)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        User Create([MarshalAsAttribute(UnmanagedType.BStr)] [In] string bstrName, [In] OrgDbUserActivityEnum Activity = OrgDbUserActivityEnum.ORGDB_USERACTIVITY_PERMANENT);
    }
}
