/*
 * Receives each DatabaseEventsDual event callback and passes it on to a matching public delegate
 * field. When that field is null, the event is skipped. The class is sealed, hidden from type
 * libraries and exposes no class interface, so callers can reach its methods only through the
 * DatabaseEventsDual interface it implements. The internal constructor starts every delegate field
 * as null and the cookie at 0. Code elsewhere in the assembly then assigns only the handlers it
 * needs. Each method reads only its own field, so the fields can be assigned in any order and
 * events stay independent.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///DatabaseEventsDual_SinkHelper
    ///</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class DatabaseEventsDual_SinkHelper : OrgDbServer31.DatabaseEventsDual
    {
        
        /// <summary>
        ///SinkHelper for Shutdown
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_ShutdownEventHandler m_ShutdownDelegate;
        
        /// <summary>
        ///SinkHelper for DocumentCreated
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_DocumentCreatedEventHandler m_DocumentCreatedDelegate;
        
        /// <summary>
        ///SinkHelper for DocumentOpen
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_DocumentOpenEventHandler m_DocumentOpenDelegate;
        
        /// <summary>
        ///SinkHelper for DocumentClosed
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_DocumentClosedEventHandler m_DocumentClosedDelegate;
        
        /// <summary>
        ///SinkHelper for DocumentVerb
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_DocumentVerbEventHandler m_DocumentVerbDelegate;
        
        /// <summary>
        ///SinkHelper for Progress
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_ProgressEventHandler m_ProgressDelegate;
        
        /// <summary>
        ///SinkHelper for ShutdownWarning
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_ShutdownWarningEventHandler m_ShutdownWarningDelegate;
        
        /// <summary>
        ///SinkHelper for Aborting
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_AbortingEventHandler m_AbortingDelegate;
        
        /// <summary>
        ///SinkHelper for Error
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_ErrorEventHandler m_ErrorDelegate;
        
        /// <summary>
        ///SinkHelper for SqlStructureConsistency
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_SqlStructureConsistencyEventHandler m_SqlStructureConsistencyDelegate;
        
        /// <summary>
        ///SinkHelper for ShutdownEx
        ///</summary>
        public OrgDbServer31.DatabaseEventsDual_ShutdownExEventHandler m_ShutdownExDelegate;
        
        /// <summary>
        ///Cookie
        ///</summary>
        public int m_dwCookie;
        
        /// <summary>
        ///OnShutdown
        ///</summary>
        public void Shutdown()
        {
            // A null field means no handler is attached, so the event is dropped and the method
            // returns normally instead of throwing.
            if ((this.m_ShutdownDelegate != null))
            {
                this.m_ShutdownDelegate();
            }
            return;
        }
        
        /// <summary>
        ///OnDocumentCreated
        ///</summary>
        public void DocumentCreated(OrgDbServer31.Document a)
        {
            // The Document argument is handed straight to the handler; this class neither checks
            // it nor keeps a reference to it after the call.
            if ((this.m_DocumentCreatedDelegate != null))
            {
                this.m_DocumentCreatedDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnDocumentOpen
        ///</summary>
        public void DocumentOpen(OrgDbServer31.Document a)
        {
            if ((this.m_DocumentOpenDelegate != null))
            {
                this.m_DocumentOpenDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnDocumentClosed
        ///</summary>
        public void DocumentClosed(OrgDbServer31.Document a)
        {
            if ((this.m_DocumentClosedDelegate != null))
            {
                this.m_DocumentClosedDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnDocumentVerb
        ///</summary>
        public void DocumentVerb(OrgDbServer31.Document a, OrgDbServer31.OrgDbStdVerbsEnum b)
        {
            // Both arguments are forwarded in their original order, so the handler receives a as
            // the document and b as the verb value.
            if ((this.m_DocumentVerbDelegate != null))
            {
                this.m_DocumentVerbDelegate(a, b);
            }
            return;
        }
        
        /// <summary>
        ///OnProgress
        ///</summary>
        public void Progress(OrgDbServer31.OrgDbProgressEnum a, double b, System.DateTime c, object d, out bool e)
        {
            // An out parameter must be assigned on every path, so e defaults to false first. With
            // no handler attached, the caller therefore always gets false back.
            e = false;
            if ((this.m_ProgressDelegate != null))
            {
                // An attached handler must assign e itself, and its value replaces the false
                // default. If the field holds a combined delegate, each handler runs in turn and
                // the last one's value is what the caller sees.
                this.m_ProgressDelegate(a, b, c, d, out e);
            }
            return;
        }
        
        /// <summary>
        ///OnShutdownWarning
        ///</summary>
        public void ShutdownWarning(System.DateTime a)
        {
            if ((this.m_ShutdownWarningDelegate != null))
            {
                this.m_ShutdownWarningDelegate(a);
            }
            return;
        }
        
        /// <summary>
        ///OnAborting
        ///</summary>
        public void Aborting(int a, int b, out bool c)
        {
            // Same rule as Progress: c is false unless an attached handler sets it, so a missing
            // Aborting handler always reports false to the caller.
            c = false;
            if ((this.m_AbortingDelegate != null))
            {
                this.m_AbortingDelegate(a, b, out c);
            }
            return;
        }
        
        /// <summary>
        ///OnError
        ///</summary>
        public void Error()
        {
            // Error, SqlStructureConsistency and Shutdown carry no arguments, so only the fact
            // that the event fired reaches their handlers.
            if ((this.m_ErrorDelegate != null))
            {
                this.m_ErrorDelegate();
            }
            return;
        }
        
        /// <summary>
        ///OnSqlStructureConsistency
        ///</summary>
        public void SqlStructureConsistency()
        {
            if ((this.m_SqlStructureConsistencyDelegate != null))
            {
                this.m_SqlStructureConsistencyDelegate();
            }
            return;
        }
        
        /// <summary>
        ///OnShutdownEx
        ///</summary>
        public void ShutdownEx(int a)
        {
            // This event passes an integer through to its handler. It uses a separate field from
            // Shutdown, so a handler attached to one never receives the other.
            if ((this.m_ShutdownExDelegate != null))
            {
                this.m_ShutdownExDelegate(a);
            }
            return;
        }
        
        internal DatabaseEventsDual_SinkHelper()
        {
            // These assignments match the fields' default values, so a new sink forwards nothing
            // until delegates are assigned. The public cookie starts at 0 and is never read or
            // changed anywhere in this class.
            this.m_dwCookie = 0;
            this.m_ShutdownDelegate = null;
            this.m_DocumentCreatedDelegate = null;
            this.m_DocumentOpenDelegate = null;
            this.m_DocumentClosedDelegate = null;
            this.m_DocumentVerbDelegate = null;
            this.m_ProgressDelegate = null;
            this.m_ShutdownWarningDelegate = null;
            this.m_AbortingDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_SqlStructureConsistencyDelegate = null;
            this.m_ShutdownExDelegate = null;
        }
    }
}
