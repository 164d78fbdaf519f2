/*
 * Declares the managed view of a COM dual interface for one verb of a document, reached through
 * its Verbs collection. It reports the verb's standard id and display name, and both Do and _Do
 * ask the COM object to carry out the verb.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("8E441844-4CEA-43A8-BC60-61D17C1F6FEB")]
    [TypeLibType((short)0x1040)]
    public interface Verb
    {
        [DispId(0x60020000)]
        Verbs Parent {
            [DispId(0x60020000)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020001)]
        OrgDbStdVerbsEnum Id {
            [DispId(0x60020001)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020002)]
        string DisplayName {
            [DispId(0x60020002)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Flag 0x41 hides and restricts _Do; it stays ahead of Do so that Do keeps its vtable
        /// slot.
        /// </summary>
        [DispId(0x60020003)]
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void _Do();

        [DispId(0x60020004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Do([In] OrgDbDoVerbEnum Options = OrgDbDoVerbEnum.ORGDB_DOVERB_NORMAL);
    }
}
