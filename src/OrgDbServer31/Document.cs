/*
 * Declares the managed view of a COM dual interface for one stored document, so .NET code calls
 * the native object through its vtable while script clients use the dispatch IDs. Every member is
 * an InternalCall stub that the runtime forwards across COM, marshaling strings as BSTRs, bools as
 * VARIANT_BOOL, DateTime as OLE dates and object arguments as VARIANTs or interface pointers, as
 * their attributes say. A document links back to its Documents collection through Parent and hands
 * out Field, Verbs, owner and permission objects. The vtable follows declaration order, so members
 * must not be reordered, inserted or removed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OrgDbServer31
{
    /// <summary>
    /// ComImport means the runtime never implements this interface; a COM object is cast to it by
    /// QueryInterface for this Guid, and a cast fails with InvalidCastException if the object lacks
    /// that interface.
    /// </summary>
    [ComImport]
    [Guid("49080F96-C91E-4E06-A670-E181AD32A4BF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Document
    {
        /// <summary>
        /// The restricted flag hides members such as this from scripting clients reading the type
        /// library, but .NET callers still reach them through the vtable.
        /// </summary>
        [DispId(1610743808)]
        string _Oid
        {
            [DispId(1610743808)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743809)]
        Documents Parent
        {
            [DispId(1610743809)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743810)]
        OrgDbDocTypesEnum Type
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743811)]
        string UserClassId
        {
            [DispId(1610743811)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743812)]
        string _UserClassId
        {
            [DispId(1610743812)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743813)]
        string ProgId
        {
            [DispId(1610743813)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743814)]
        string UserType
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Only a setter is declared, so C# code can assign this value but can never read it back
        /// through this interface.
        /// </summary>
        [DispId(1610743815)]
        string HostAppName
        {
            [DispId(1610743815)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743816)]
        string LinkName
        {
            [DispId(1610743816)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743817)]
        string PackedFileName
        {
            [DispId(1610743817)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns five values in one cross-boundary call through out parameters, instead of
        /// separate property reads for each value.
        /// </summary>
        [DispId(1610743818)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _GetInfo(out OrgDbDocTypesEnum pType, [MarshalAs(UnmanagedType.BStr)] out string pbstrUserClassId, [MarshalAs(UnmanagedType.BStr)] out string pbstrLinkName, [MarshalAs(UnmanagedType.BStr)] out string pbstrPackageName, out bool pbIsUrl);

        [DispId(1610743819)]
        bool CanWrite
        {
            [DispId(1610743819)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The native OLE DATE value is converted to DateTime by the default marshaling for this
        /// return type.
        /// </summary>
        [DispId(1610743820)]
        DateTime CreationTime
        {
            [DispId(1610743820)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743821)]
        DateTime ModificationTime
        {
            [DispId(1610743821)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743822)]
        Field Field
        {
            [DispId(1610743822)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610743823)]
        string RecordOid
        {
            [DispId(1610743823)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743824)]
        string _RecordOid
        {
            [DispId(1610743824)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743825)]
        bool Visible
        {
            [DispId(1610743825)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743826)]
        bool Dirty
        {
            [DispId(1610743826)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();

        [DispId(1610743829)]
        Verbs Verbs
        {
            [DispId(1610743829)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Takes only a verb, while DoVerb below also takes an OrgDbDoVerbEnum; both default to
        /// ORGDB_STDVERB_PRIMARY when called without arguments.
        /// </summary>
        [DispId(1610743830)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _DoVerb([In] OrgDbStdVerbsEnum VerbId = OrgDbStdVerbsEnum.ORGDB_STDVERB_PRIMARY);

        /// <summary>
        /// Returns the object as a raw IUnknown, whereas OleObject further down returns it as
        /// IDispatch for late-bound use.
        /// </summary>
        [DispId(1610743831)]
        object _OleObject
        {
            [DispId(1610743831)]
            [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        [DispId(1610743832)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] OrgDbDocSaveAsEnum Options = OrgDbDocSaveAsEnum.ORGDB_DOCSAVEAS_FILE);

        /// <summary>
        /// IndexerName maps the C# indexer to the parameterized COM property DefaultExtension;
        /// doc[] with no argument uses ORGDB_DOCSAVEAS_FILE, the same default SaveAs applies, so
        /// both refer to the file save mode unless told otherwise.
        /// </summary>
        [DispId(1610743833)]
        [IndexerName("DefaultExtension")]
        string this[[In] OrgDbDocSaveAsEnum Options = OrgDbDocSaveAsEnum.ORGDB_DOCSAVEAS_FILE]
        {
            [DispId(1610743833)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743834)]
        int Size
        {
            [DispId(1610743834)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743835)]
        string Text
        {
            [DispId(1610743835)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743836)]
        object Picture
        {
            [DispId(1610743836)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// Owner is split into SpecialName get_ and set_ methods sharing one DispId because the
        /// getter returns a typed User while the setter takes a VARIANT, which a single C# property
        /// cannot express.
        /// </summary>
        [DispId(1610743837)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        User get_Owner();

        /// <summary>
        /// The argument is marshaled as a VARIANT, so any boxed value can be passed; whether it is
        /// accepted is decided on the native side.
        /// </summary>
        [DispId(1610743837)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Owner([In][MarshalAs(UnmanagedType.Struct)] object ppOwner);

        /// <summary>
        /// Read access uses the same getter and setter split as Owner, typed Permission on read and
        /// VARIANT on write.
        /// </summary>
        [DispId(1610743839)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ReadPermission();

        [DispId(1610743839)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ReadPermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        /// <summary>
        /// Write access mirrors the read permission pair, with its own DispId shared by both
        /// accessors.
        /// </summary>
        [DispId(1610743841)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_WritePermission();

        [DispId(1610743841)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_WritePermission([In][MarshalAs(UnmanagedType.Struct)] object ppPermission);

        [DispId(1610743843)]
        bool CanRead
        {
            [DispId(1610743843)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743844)]
        bool IsUrl
        {
            [DispId(1610743844)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The native SAFEARRAY comes back as System.Array; the signature does not fix its element
        /// type or bounds, so callers must check them.
        /// </summary>
        [DispId(1610743845)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array ReadHeader();

        /// <summary>
        /// Offset and length are 32-bit ints, like Size, so a single call cannot address data past
        /// int.MaxValue.
        /// </summary>
        [DispId(1610743846)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array ReadData([In] int lOffset, [In] int lBytes);

        [DispId(1610743847)]
        bool IsOpenInOtherSession
        {
            [DispId(1610743847)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1610743848)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoVerb([In] OrgDbStdVerbsEnum VerbId = OrgDbStdVerbsEnum.ORGDB_STDVERB_PRIMARY, [In] OrgDbDoVerbEnum Options = OrgDbDoVerbEnum.ORGDB_DOVERB_NORMAL);

        [DispId(1610743849)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(1610743850)]
        object OleObject
        {
            [DispId(1610743850)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        /// <summary>
        /// The returned Document arrives as a new interface pointer wrapped in its own runtime
        /// callable wrapper, separate from the wrapper of the document it was cloned from.
        /// </summary>
        [DispId(1610743851)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Clone();
    }
}
