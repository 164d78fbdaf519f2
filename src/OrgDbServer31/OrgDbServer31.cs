/*
 * Declares COM interop interfaces through which .NET code calls a COM server's database objects.
 * The runtime supplies the implementations, so every member here is a call forwarded to that
 * server. Access gives a Database parent read bracketing, transaction control and two status
 * flags. ActiveLicenses is a collection of License objects belonging to a User, with counting,
 * enumeration, indexing, adding and removing.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The flag value 4160 combines TypeLibTypeFlags.FDual (64) and FDispatchable (4096), so the
    /// interface can be called through its vtable and also through IDispatch using the DispId on
    /// each member.
    /// </summary>
    [TypeLibType(((short)(4160)))]
    [ComImport()]
    [Guid("C31559CE-F5E1-44EE-A6F9-C907A1198B54")]
    public interface Access
    {
        [DispId(0x60020000)]
        OrgDbServer31.Database Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Member order in a ComImport interface fixes the vtable slots, so reordering or inserting
        /// members here would make calls reach the wrong server methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        void BeginRead();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        void EndRead();
        
        /// <summary>
        /// Flag 0x41 marks this method as restricted (1) and hidden (64) in the type library; the
        /// visible BeginTransaction below takes a lock option instead.
        /// </summary>
        [TypeLibFunc(((short)(0x41)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        void _BeginTransaction();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        void Commit();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        void Rollback();
        
        [DispId(0x60020006)]
        bool ExtReading
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020006)]
            get;
        }
        
        [DispId(0x60020007)]
        bool ExtTransaction
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020007)]
            get;
        }
        
        /// <summary>
        /// bLockNow defaults to false, so calling this without an argument passes false to the
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020008)]
        void BeginTransaction([In()] bool bLockNow = false);
    }
    
    /// <summary>The ActiveLicenses object contains a collection of active License objects.</summary>
    [TypeLibType(((short)(4160)))]
    [ComImport()]
    [Guid("B901B064-9A2C-4469-B268-1EFB8E26B19C")]
    public interface ActiveLicenses : OrgDbServer31.OrgDbCollection
    {
        [DispId(0x60020000)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the server's
        /// IEnumVARIANT as an IEnumerator, which lets foreach walk the collection.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarsh"+
            "aler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f"+
            "7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>Invoking the Refresh method of the ActiveLicenses object specifies that the members of the collection be updated to the current state of the corresponding members of the database.</summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        void Refresh();
        
        [DispId(0x60030000)]
        OrgDbServer31.User Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member, and the key is passed as a VARIANT, so the
        /// server decides which kinds of keys it accepts.
        /// </summary>
        [DispId(0)]
        OrgDbServer31.License this[[In()] [MarshalAs(UnmanagedType.Struct)] object varItem]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Add and Remove also take VARIANT arguments, which leaves the accepted argument types to
        /// the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030002)]
        void Add([In()] [MarshalAs(UnmanagedType.Struct)] object varLicense);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030003)]
        void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object varLicense);
        
        [DispId(0x60030004)]
        OrgDbServer31.OrgDbUserActivityEnum Activity
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60030004)]
            get;
        }
    }
}
