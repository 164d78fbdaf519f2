/*
 * Declares the COM collection of a Parser's custom functions. It matches CoreFunctions except for
 * Create, which takes source code rather than a name and returns the new CustomFunction.
 */
namespace OrgDbServer31
{
    using OrgDbServer31;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("B9286FCA-8D87-4E87-846B-CAE11DA1B97E")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface CustomFunctions : OrgDbCollection
    {
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// DispId -4 exposes the enumerator as IEnumVARIANT, and the custom marshaler adapts it to
        /// IEnumerator so foreach works. TypeLibFunc(1) marks it restricted in the type library.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(1)]
        IEnumerator GetEnumerator();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(1610809344)]
        Parser Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0)]
        CustomFunction this[[In(), MarshalAs(UnmanagedType.Struct)] object varItem] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// The source text is marshaled as a BSTR. The new function comes back as an interface
        /// pointer that the runtime wraps for managed callers.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CustomFunction Create([In(), MarshalAs(UnmanagedType.BStr)] string bstrSourceCode);
    }
}
