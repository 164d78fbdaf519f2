/*
 * Declares the COM dual interface for a database's collection of documents, which counts,
 * enumerates and indexes Document objects and creates new ones from a server name, a template
 * file, a data object, the clipboard or a link. The collection members come first because a
 * ComImport interface's vtable holds only the members declared in it, in declaration order. Each
 * created or fetched document comes back as a Document interface pointer whose Parent leads back
 * here.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OrgDbServer31
{
    [ComImport]
    [Guid("2DCE2B12-14AC-4E5F-ABC3-0AAC3BAD6367")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Documents : OrgDbCollection
    {
        [DispId(1610743808)]
        int Count
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// DispId -4 marks the COM enumerator member; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection through this
        /// public GetEnumerator.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// Parent's DispId lies in a different numeric range from the collection members above it.
        /// </summary>
        [DispId(1610809344)]
        Database Parent
        {
            [DispId(1610809344)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member, so script clients can write docs(x); varItem
        /// travels as a VARIANT, and what values select an item is decided natively.
        /// </summary>
        [DispId(0)]
        Document this[[In][MarshalAs(UnmanagedType.Struct)] object varItem]
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document CreateDocument([In][MarshalAs(UnmanagedType.BStr)] string bstrServer);

        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document CreateDocumentFromTemplate([In][MarshalAs(UnmanagedType.BStr)] string bstrTemplateFileName);

        /// <summary>
        /// Restricted from scripting; the data object is passed as a raw IUnknown rather than a
        /// typed interface.
        /// </summary>
        [DispId(1610809348)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document _CreateDocumentFromDataObject([In][MarshalAs(UnmanagedType.IUnknown)] object punkDataObject);

        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document CreateDocumentFromClipboard();

        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document CreateLink([In][MarshalAs(UnmanagedType.BStr)] string bstrLinkName);

        /// <summary>
        /// The destination folder is passed as a BSTR path.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAll([In][MarshalAs(UnmanagedType.BStr)] string bstrDestFolder);

        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateDocExtension();

        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateDocText();
    }
}
