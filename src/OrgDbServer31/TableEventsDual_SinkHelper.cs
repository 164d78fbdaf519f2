/*
 * Receives each TableEventsDual event callback and passes it on to a matching public delegate
 * field, skipping the call when that field is null. Four events pass a bool by ref, so a handler
 * can read the incoming flag and change it before it goes back to the caller. With no handler
 * attached, that flag returns exactly as the caller sent it. The internal constructor clears all
 * seven delegate fields and the cookie; code elsewhere in the assembly then assigns the handlers
 * it needs.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///TableEventsDual_SinkHelper
    ///</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TableEventsDual_SinkHelper : OrgDbServer31.TableEventsDual
    {
        
        /// <summary>
        ///SinkHelper for Changed
        ///</summary>
        public OrgDbServer31.TableEventsDual_ChangedEventHandler m_ChangedDelegate;
        
        /// <summary>
        ///SinkHelper for BeforeWrite
        ///</summary>
        public OrgDbServer31.TableEventsDual_BeforeWriteEventHandler m_BeforeWriteDelegate;
        
        /// <summary>
        ///SinkHelper for BeforeInsert
        ///</summary>
        public OrgDbServer31.TableEventsDual_BeforeInsertEventHandler m_BeforeInsertDelegate;
        
        /// <summary>
        ///SinkHelper for SearchingText
        ///</summary>
        public OrgDbServer31.TableEventsDual_SearchingTextEventHandler m_SearchingTextDelegate;
        
        /// <summary>
        ///SinkHelper for Reindexing
        ///</summary>
        public OrgDbServer31.TableEventsDual_ReindexingEventHandler m_ReindexingDelegate;
        
        /// <summary>
        ///SinkHelper for ModifyingFields
        ///</summary>
        public OrgDbServer31.TableEventsDual_ModifyingFieldsEventHandler m_ModifyingFieldsDelegate;
        
        /// <summary>
        ///SinkHelper for BeforeDelete
        ///</summary>
        public OrgDbServer31.TableEventsDual_BeforeDeleteEventHandler m_BeforeDeleteDelegate;
        
        /// <summary>
        ///Cookie
        ///</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnChanged
        ///</summary>
        public void Changed(OrgDbServer31.OrgDbTableChangedEnum a)
        {
            // The change kind is forwarded unchanged; no filtering by enum value happens here, so
            // the handler sees every change kind.
            if ((this.m_ChangedDelegate != null))
            {
                this.m_ChangedDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnBeforeWrite
        ///</summary>
        public void BeforeWrite(ref bool a)
        {
            // Unlike the out flags in DatabaseEventsDual_SinkHelper, a is ref and is not reset
            // here. Without a handler, the caller gets back the value it passed in, not false.
            if ((this.m_BeforeWriteDelegate != null))
            {
                // With a combined delegate, each handler sees the value left by the one before it,
                // so the last handler decides the flag returned.
                this.m_BeforeWriteDelegate(ref a);
            }
            return;
        }
        
        /// <summary>
        ///OnBeforeInsert
        ///</summary>
        public void BeforeInsert(ref bool a)
        {
            if ((this.m_BeforeInsertDelegate != null))
            {
                this.m_BeforeInsertDelegate(ref a);
            }
            return;
        }
        
        /// <summary>
        ///OnSearchingText
        ///</summary>
        public void SearchingText(string a, ref bool b)
        {
            // The search text passes through unchanged alongside the ref flag b, which follows the
            // same pass-back rule as BeforeWrite.
            if ((this.m_SearchingTextDelegate != null))
            {
                this.m_SearchingTextDelegate(a, ref b);
            }
            return;
        }
        
        /// <summary>
        ///OnReindexing
        ///</summary>
        public void Reindexing(OrgDbServer31.Index a, bool b)
        {
            // Both arguments are passed by value, so anything the handler does to b never returns
            // to the caller.
            if ((this.m_ReindexingDelegate != null))
            {
                this.m_ReindexingDelegate(a, b);
            }
            return;
        }
        
        /// <summary>
        ///OnModifyingFields
        ///</summary>
        public void ModifyingFields(bool a)
        {
            if ((this.m_ModifyingFieldsDelegate != null))
            {
                this.m_ModifyingFieldsDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnBeforeDelete
        ///</summary>
        public void BeforeDelete(ref bool a)
        {
            // Same ref contract as BeforeWrite: the flag arrives from the caller, and any change a
            // handler makes is what the caller reads afterwards.
            if ((this.m_BeforeDeleteDelegate != null))
            {
                this.m_BeforeDeleteDelegate(ref a);
            }
            return;
        }
        
        internal TableEventsDual_SinkHelper()
        {
            // Each field is set to its default explicitly. The public cookie starts at 0, and
            // nothing in this class reads or updates it afterwards.
            this.m_dwCookie = 0;
            this.m_ChangedDelegate = null;
            this.m_BeforeWriteDelegate = null;
            this.m_BeforeInsertDelegate = null;
            this.m_SearchingTextDelegate = null;
            this.m_ReindexingDelegate = null;
            this.m_ModifyingFieldsDelegate = null;
            this.m_BeforeDeleteDelegate = null;
        }
    }
}
