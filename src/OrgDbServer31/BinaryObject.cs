/*
 * Declares the COM interface through which managed code reaches a binary object stored by the
 * server, so every member is a call into the COM object rather than code in this assembly. The
 * object reports its hidden id and its owning BinaryObjects collection. It exposes a name, an
 * editable title and a byte size. Content moves as BSTR strings through Read and Write, or as
 * arrays through ReadBytes and WriteBytes. Read and write rights appear both as flags and as
 * Permission objects.
 */
namespace OrgDbServer31
{
    using OrgDbServer31;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID must match the interface id in the server's type library. TypeLibType 4160 combines
    /// the dual and dispatchable flags, so calls can bind through the vtable or late-bound through
    /// IDispatch by DispId.
    /// </summary>
    [Guid("D87CE560-E1DA-4362-8A63-48E441F36494")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface BinaryObject
    {
        [DispId(1610743808)]
        string _Oid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(1)]
            [DispId(1610743808)]
            get;
        }

        [DispId(1610743809)]
        BinaryObjects Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1610743809)]
            get;
        }

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Drop();

        [DispId(1610743811)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743811)]
            get;
        }

        /// <summary>
        /// Title has a setter, so its get and set share DispId 1610743812, and the next id used is
        /// 1610743814 for Bytes. Late-bound callers resolve members by these ids, so they must stay
        /// as the type library defines them.
        /// </summary>
        [DispId(1610743812)]
        string Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743812)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            [param: In(), MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1610743814)]
        int Bytes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Read and Write take an offset and a length and carry text as BSTRs, while ReadBytes and
        /// WriteBytes carry arrays. TypeLibFunc(1) marks Read and Write as restricted in the type
        /// library.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Read(
            [In()] int lOffset, 
            [In()] int lBytes);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(1)]
        void Write(
            [In()] int lOffset, 
            [In()] int lBytes, 
            [In(), MarshalAs(UnmanagedType.BStr)] string bstrData);

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Lock();

        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unlock();

        [DispId(1610743820)]
        bool CanRead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
        }

        [DispId(1610743821)]
        bool CanWrite
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            get;
        }

        /// <summary>
        /// The getter returns a Permission interface, but the setter accepts any object marshaled
        /// as a VARIANT. A C# property needs a single type, so the pair is declared as SpecialName
        /// methods.
        /// </summary>
        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_ReadPermission();

        [DispId(1610743822)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_ReadPermission([In(), MarshalAs(UnmanagedType.Struct)] object ppPermission);

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Permission get_WritePermission();

        [DispId(1610743824)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        void set_WritePermission([In(), MarshalAs(UnmanagedType.Struct)] object ppPermission);

        [DispId(1610743826)]
        string _DisplayName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [TypeLibFunc(65)]
            get;
        }

        [DispId(1610743827)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        Array ReadBytes(
            [In()] int lOffset, 
            [In()] int lBytes);

        /// <summary>
        /// WriteBytes takes no offset or length, and the array is passed by reference, so the
        /// callee may replace the caller's Array reference.
        /// </summary>
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WriteBytes([In()] ref Array ppsaData);

        /// <summary>
        /// IndexerName exposes the parameterized DisplayName property as a C# indexer, with Options
        /// defaulting to ORGDB_DISPLAYNAME_NORMAL. The hidden, restricted _DisplayName above takes
        /// no options.
        /// </summary>
        [DispId(1610743829)]
        [IndexerName("DisplayName")]
        string this[[In(), Optional(), DefaultParameterValue(OrgDbDisplayNameEnum.ORGDB_DISPLAYNAME_NORMAL)] OrgDbDisplayNameEnum Options] {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1610743829)]
            get;
        }
    }
}
