/*
 * Declares the managed side of a COM type library: dual interfaces for an index collection, for
 * license objects and their collections, and enums of result codes and option values used as
 * arguments. Every member is an InternalCall on a ComImport interface. The runtime forwards each
 * call through the COM object's vtable, turns failure HRESULTs into exceptions, and converts BSTR,
 * VARIANT, interface and SAFEARRAY values as the MarshalAs attributes direct. Each collection
 * leads back to its owner through Parent: Indexes to a Table, Licenses to a Database,
 * LicensedUsers to a License, and each License to its Licenses. The shared OrgDbCollection shape
 * supplies Count, enumeration and Refresh.
 */
namespace OrgDbServer31
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Система типа указывает, что Indexes является двойным интерфейсом.
    /// </summary>
    [ComImport]
    [Guid("EDA49508-0AE7-478C-BADC-B44A275BBDFD")]
    [TypeLibType(((short)(4160)))]
    public interface Indexes : OrgDbServer31.OrgDbCollection
    {
        /// <summary>
        /// Count, GetEnumerator and Refresh repeat OrgDbCollection's members with the same DispIds.
        /// A ComImport interface's vtable begins with its base members in declaration order, so
        /// removing or reordering these three would shift every later slot and call the wrong
        /// native method.
        /// </summary>
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator so that foreach works over the collection. TypeLibFunc
        /// value 1 marks the member restricted, which hides it from automation browsers.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Refresh();

        /// <summary>
        /// Parent returns the owning Table as an interface pointer; together with the Parent
        /// properties on the other interfaces, it lets code walk from a collection back to its
        /// owner.
        /// </summary>
        [DispId(1610809344)]
        OrgDbServer31.Table Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 makes this the default member, so late-bound callers can write Indexes(x).
        /// varItem travels as a VARIANT, so this signature does not fix the key type and the server
        /// decides which kinds of key it accepts.
        /// </summary>
        [DispId(0)]
        OrgDbServer31.Index this[
            [MarshalAs(UnmanagedType.Struct)]
            [In] object varItem]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Create takes an explicit lIndex position and Append takes none. The ParserRequest
        /// travels as an interface pointer, and the two bools are marshaled as automation booleans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrgDbServer31.Index Create(
            [In] int lIndex, 
            [MarshalAs(UnmanagedType.BStr)]
            [In] string bstrName, 
            [MarshalAs(UnmanagedType.Interface)]
            [In] OrgDbServer31.ParserRequest pParserRequest, 
            [In] bool bUnique, 
            [In] bool bAutoCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrgDbServer31.Index Append(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string bstrName, 
            [MarshalAs(UnmanagedType.Interface)]
            [In] OrgDbServer31.ParserRequest pParserRequest, 
            [In] bool bUnique, 
            [In] bool bAutoCount);

        /// <summary>
        /// The array travels as a SAFEARRAY passed by reference, but [In] limits marshaling to the
        /// inbound direction. The element type is not fixed by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        void SetOrder([In] ref System.Array ppsaIndexes);

        /// <summary>
        /// ActiveIndex is split into get_ActiveIndex and set_ActiveIndex, which share one DispId.
        /// The getter returns an Index while the setter takes a VARIANT, and a single C# property
        /// cannot have two types; SpecialName marks both as accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrgDbServer31.Index get_ActiveIndex();

        /// <summary>
        /// Because the setter takes a VARIANT, it is not limited to Index objects. SetActiveIndex
        /// below does the same job and also takes a navigation mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809349)]
        void set_ActiveIndex(
            [MarshalAs(UnmanagedType.Struct)]
            [In] object ppIndex);

        /// <summary>
        /// Only the getter exists, and it is marked restricted so it stays out of automation views.
        /// It reports the active index as an int rather than as an object.
        /// </summary>
        [DispId(1610809351)]
        int _ActiveIndexId
        {
            [TypeLibFunc(((short)(1)))]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809351)]
            get;
        }

        /// <summary>
        /// Nav defaults to ORGDB_NAV_NORMAL. C# applies optional values at the call site when
        /// compiling, so a caller that omits Nav still sends that value explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        void ActivateDefault(
            [In] OrgDbServer31.OrgDbNavEnum Nav = OrgDbServer31.OrgDbNavEnum.ORGDB_NAV_NORMAL);

        /// <summary>
        /// varIndex is a VARIANT like the ActiveIndex setter's argument, and Nav has the same
        /// compile-time default as in ActivateDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        void SetActiveIndex(
            [MarshalAs(UnmanagedType.Struct)]
            [In] object varIndex, 
            [In] OrgDbServer31.OrgDbNavEnum Nav = OrgDbServer31.OrgDbNavEnum.ORGDB_NAV_NORMAL);
    }

    /// <summary>
    /// Система типа указывает, что License является двойным интерфейсом.
    /// </summary>
    [ComImport]
    [Guid("5290F734-C6E2-497A-853E-B87ED7B4A4A5")]
    [TypeLibType(((short)(4160)))]
    public interface License
    {
        [DispId(1610743808)]
        OrgDbServer31.Licenses Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        void Drop();

        /// <summary>
        /// Key is the only writable property on License. The setter sends the string as a BSTR, and
        /// a failure HRESULT from the server reaches the caller as an exception.
        /// </summary>
        [DispId(1610743810)]
        string Key
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        /// <summary>
        /// Name is the default member (DispId 0), so late-bound code that reads the license object
        /// as a value gets this string.
        /// </summary>
        [DispId(0)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743813)]
        OrgDbServer31.OrgDbLicenseEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }

        /// <summary>
        /// IndexerName publishes this parameterized property as UsersCount for other languages,
        /// while C# reads it as license[activity]. If the argument is omitted, the permanent
        /// activity kind is counted.
        /// </summary>
        [DispId(1610743814)]
        [IndexerName("UsersCount")]
        int this[
            [In] OrgDbServer31.OrgDbUserActivityEnum Activity = OrgDbServer31.OrgDbUserActivityEnum.ORGDB_USERACTIVITY_PERMANENT]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }

        /// <summary>
        /// HasFeature is a parameterized property. C# has no syntax for named indexed properties,
        /// so it appears as a plain get_ method that takes the feature string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743815)]
        bool get_HasFeature(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string bstrFeature
        );

        /// <summary>
        /// The marshaler converts the automation DATE value it receives into a System.DateTime.
        /// </summary>
        [DispId(1610743816)]
        System.DateTime ValidUntil
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }

        [DispId(1610743817)]
        string FeatureCodes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743818)]
        int SerialNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            get;
        }

        /// <summary>
        /// CanAddUser and CanChangeActivity report a bool verdict for a given activity kind, which
        /// defaults to permanent as elsewhere in this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        bool CanAddUser(
            [In] OrgDbServer31.OrgDbUserActivityEnum Activity = OrgDbServer31.OrgDbUserActivityEnum.ORGDB_USERACTIVITY_PERMANENT);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        bool CanChangeActivity(
            [MarshalAs(UnmanagedType.Interface)]
            [In] OrgDbServer31.User pUser, 
            [In] OrgDbServer31.OrgDbUserActivityEnum Activity = OrgDbServer31.OrgDbUserActivityEnum.ORGDB_USERACTIVITY_PERMANENT);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743821)]
        void Login();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743822)]
        void Check();

        [DispId(1610743823)]
        int Parameter
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743823)]
            get;
        }

        /// <summary>
        /// get_Users is a parameterized property getter that takes an activity kind; the
        /// LicensedUsers it returns also exposes an Activity property of the same enum type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610743824)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrgDbServer31.LicensedUsers get_Users(
            [In] OrgDbServer31.OrgDbUserActivityEnum Activity = OrgDbServer31.OrgDbUserActivityEnum.ORGDB_USERACTIVITY_PERMANENT);
    }

    /// <summary>
    /// Система типа указывает, что LicensedUsers является двойным интерфейсом.
    /// </summary>
    [ComImport]
    [Guid("5B9C5E33-A8F8-4605-8F91-53739E0AB64D")]
    [TypeLibType(((short)(4160)))]
    public interface LicensedUsers : OrgDbServer31.OrgDbCollection
    {
        /// <summary>
        /// As in Indexes, the three base members are redeclared first, in the same order and with
        /// the same DispIds, so the vtable lines up with OrgDbCollection.
        /// </summary>
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Refresh();

        [DispId(1610809344)]
        OrgDbServer31.License Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The default indexer returns User objects and takes its key as a VARIANT, in the same way
        /// as the other collections.
        /// </summary>
        [DispId(0)]
        OrgDbServer31.User this[
            [MarshalAs(UnmanagedType.Struct)]
            [In] object varItem]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1610809346)]
        OrgDbServer31.OrgDbUserActivityEnum Activity
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809346)]
            get;
        }
    }

    /// <summary>
    /// Система типа указывает, что Licenses является двойным интерфейсом.
    /// </summary>
    [ComImport]
    [Guid("97A73D54-8E41-4999-B610-EC87C3D98D8F")]
    [TypeLibType(((short)(4160)))]
    public interface Licenses : OrgDbServer31.OrgDbCollection
    {
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Refresh();

        [DispId(1610809344)]
        OrgDbServer31.Database Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809344)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(0)]
        OrgDbServer31.License this[
            [MarshalAs(UnmanagedType.Struct)]
            [In] object varItem]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The license key is sent as a BSTR, and the new License comes back as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrgDbServer31.License Create(
            [MarshalAs(UnmanagedType.BStr)]
            [In] string bstrLicenseKey);

        [DispId(1610809347)]
        OrgDbServer31.License DbLicense
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610809347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Система типа указывает, что OrgDbCollection является двойным интерфейсом.
    /// </summary>
    [ComImport]
    [Guid("C70C487C-5BFC-4AB7-AEF5-28FF167F800B")]
    [TypeLibType(((short)(4176)))]
    public interface OrgDbCollection : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// These three members form the vtable prefix that Indexes, LicensedUsers and Licenses each
        /// repeat. Changing their order here requires the same change in all three.
        /// </summary>
        [DispId(1610743808)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }

        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so a foreach over an OrgDbCollection
        /// binds to this COM-backed version and goes through the custom marshaler.
        /// </summary>
        [TypeLibFunc(((short)(1)))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Refresh();
    }

    /// <summary>
    /// Система типа указывает, что KsErrorEnum является перечислением.
    /// </summary>
    public enum KsErrorEnum
    {
        /// <summary>
        /// The values are HRESULTs: the negative ones have the severity bit set and report
        /// failures, and each KS_E_ code lies between KS_E_MIN and KS_E_MAX. For example, adding
        /// 2147483648 to KS_E_MIN (-2147219456) clears that bit and gives 264192, which is the
        /// value of KS_S_PARTIALSUCCESS.
        /// </summary>
        KS_E_MIN = -2147219456,
        KS_E_MAX = -2147219201,
        KS_E_CANTOPENFILE = -2147219455,
        KS_E_FILEALREADYOPEN = -2147219454,
        KS_E_CANTCREATEFILE = -2147219453,
        KS_E_CANTDELETEFILE = -2147219452,
        KS_E_FILEOPENMODE = -2147219451,
        KS_E_LOCALENOTINSTALLED = -2147219450,
        KS_E_CANTMOVEFILE = -2147219449,
        KS_E_READONLY = -2147219448,
        KS_E_OLDSERVERVERSION = -2147219440,
        KS_E_NEWSERVERVERSION = -2147219439,
        KS_E_NEEDCOMPACT = -2147219438,
        KS_E_INVALIDFILEFORMAT = -2147219437,
        KS_E_ANALYSE = -2147219436,
        KS_E_LARGEFILE = -2147219435,
        KS_E_CANTREADFROMFILE = -2147219434,
        KS_E_CANTWRITETOFILE = -2147219433,
        KS_E_FLUSHFILEBUFFERS = -2147219432,
        KS_E_GETFILESIZE = -2147219431,
        KS_E_SETFILESIZE = -2147219430,
        KS_E_HEADERCRC = -2147219429,
        KS_E_OLDFILEFORMAT = -2147219428,
        KS_E_NEWFILEFORMAT = -2147219427,
        KS_E_CANTLOCKFILE = -2147219426,
        KS_E_NOSESSIONLOCK = -2147219423,
        KS_E_UNLOCKED = -2147219422,
        KS_E_LOCKING = -2147219421,
        KS_E_LOCKED = -2147219420,
        KS_E_NOFILE = -2147219408,
        KS_E_FULL = -2147219407,
        KS_E_KEYBLOCKHEADER = -2147219405,
        KS_E_BLOCKCACHE = -2147219404,
        KS_E_BLOCKSIZE = -2147219403,
        KS_E_MINIBLOCKINDEX = -2147219402,
        KS_E_MINIBLOCKPOSITION = -2147219401,
        KS_E_BLOCKTRANSLATIONTABLE = -2147219400,
        KS_E_FREEBLOCKS = -2147219399,
        KS_E_BLOCKCRC = -2147219398,
        KS_E_LOADBLOCKTRANSLATIONTABLE = -2147219397,
        KS_E_INVALIDNAMETYPE = -2147219396,
        KS_E_INVALIDOFFSET = -2147219395,
        KS_E_NOTTRANSACTING = -2147219391,
        KS_E_LOCK = -2147219389,
        KS_E_UNLOCK = -2147219388,
        KS_E_READLOCK = -2147219387,
        KS_E_WRITELOCK = -2147219386,
        KS_E_SHUTDOWNLOCK = -2147219385,
        KS_E_SESSIONSLOCK = -2147219384,
        KS_E_SHUTDOWNDETECTLOCK = -2147219383,
        KS_E_TRANSACTING = -2147219381,
        KS_E_MUSTNOTTRANSACT = -2147219380,
        KS_E_DUPKEY = -2147219376,
        KS_E_KEYNOTFOUND = -2147219375,
        KS_E_TOOMANYTREELEVELS = -2147219373,
        KS_E_KEYERROR = -2147219372,
        KS_E_WRONGKEYNAMETYPE = -2147219371,
        KS_E_WRONGKEYVALTYPE = -2147219370,
        KS_E_STRINGCOMPARE = -2147219369,
        KS_E_NOISAMTREE = -2147219360,
        KS_E_INVALIDBLOCKNO = -2147219349,
        KS_E_NOTENOUGHDISKSPACE = -2147219344,
        KS_E_CANTCREATEJOURNAL = -2147219343,
        KS_E_CANTOPENJOURNAL = -2147219342,
        KS_E_NOJOURNAL = -2147219341,
        KS_E_JOURNALALREADYOPEN = -2147219340,
        KS_E_JOURNALLOCK = -2147219339,
        KS_E_CANTREADFROMJOURNAL = -2147219338,
        KS_E_CANTWRITETOJOURNAL = -2147219337,
        KS_E_INVALIDJOURNALFORMAT = -2147219336,
        KS_E_JOURNALVMEMALLOC = -2147219335,
        KS_E_FREEJOURNALFIRST = -2147219334,
        KS_E_JOURNALSORTERROR = -2147219333,
        KS_E_JOURNALSEALED = -2147219332,
        /// <summary>
        /// Positive values are success codes. No member of these interfaces uses PreserveSig, so
        /// the interop layer treats such results as plain success and does not pass them on.
        /// Failure codes arrive as a COMException whose HResult can be cast to this enum.
        /// </summary>
        KS_S_PARTIALSUCCESS = 264192,
        KS_S_EOF = 264193,
        KS_S_EMPTY = 264194,
        KS_S_FOUND = 264195,
        KS_S_TRANSACTING = 264209,
        KS_S_KEYREFEXISTS = 264224,
        KS_S_KEYLINKEXISTS = 264225,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbAdminRightsEnum является перечислением.
    /// </summary>
    public enum OrgDbAdminRightsEnum
    {
        /// <summary>
        /// Each right is a separate bit: DATABASE is 65536 and USERS is 131072. ALL is their OR,
        /// 196608, so a right is held when (value &amp; right) == right.
        /// </summary>
        ORGDB_ADMINRIGHTS_NONE = 0,
        ORGDB_ADMINRIGHTS_DATABASE = 65536,
        ORGDB_ADMINRIGHTS_USERS = 131072,
        ORGDB_ADMINRIGHTS_ALL = 196608,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbCreateRequestEnum является перечислением.
    /// </summary>
    public enum OrgDbCreateRequestEnum
    {
        /// <summary>
        /// NORMAL is zero, so a field of this enum type that was never assigned holds NORMAL.
        /// </summary>
        ORGDB_CREATEREQUEST_NORMAL = 0,
        ORGDB_CREATEREQUEST_NOCHECK = 1,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbDisplayNameEnum является перечислением.
    /// </summary>
    public enum OrgDbDisplayNameEnum
    {
        /// <summary>
        /// These are distinct consecutive values, not bit flags, so compare them with == rather
        /// than with bit tests.
        /// </summary>
        ORGDB_DISPLAYNAME_NORMAL = 0,
        ORGDB_DISPLAYNAME_UNIQUE = 1,
        ORGDB_DISPLAYNAME_NAMEANDTITLE = 2,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbDoVerbEnum является перечислением.
    /// </summary>
    public enum OrgDbDoVerbEnum
    {
        /// <summary>
        /// NORMAL is zero and is therefore the default value of an unassigned OrgDbDoVerbEnum.
        /// </summary>
        ORGDB_DOVERB_NORMAL = 0,
        ORGDB_DOVERB_READWRITE = 1,
        ORGDB_DOVERB_READONLY = 2,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbDocSaveAsEnum является перечислением.
    /// </summary>
    public enum OrgDbDocSaveAsEnum
    {
        /// <summary>
        /// The two save forms are mutually exclusive values, and FILE, being zero, is the default.
        /// </summary>
        ORGDB_DOCSAVEAS_FILE = 0,
        ORGDB_DOCSAVEAS_SHORTCUT = 1,
    }

    /// <summary>
    /// Система типа указывает, что OrgDbDocTypesEnum является перечислением.
    /// </summary>
    public enum OrgDbDocTypesEnum
    {
        /// <summary>
        /// The three document kinds are consecutive values from zero; EMBEDDED is what a
        /// default-initialised field holds.
        /// </summary>
        ORGDB_DOC_EMBEDDED = 0,
        ORGDB_DOC_LINKED = 1,
        ORGDB_DOC_PACKED = 2,
    }
}
