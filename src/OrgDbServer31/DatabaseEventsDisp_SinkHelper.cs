/*
 * Receives the database server's DatabaseEventsDisp event calls and forwards each one to the
 * delegate in the public field of the matching name; when that field is null, the call does
 * nothing. Instances can be created only within this assembly and start with every field cleared,
 * and the code that creates one assigns the delegates it needs. m_dwCookie is kept alongside the
 * delegates and is only set to 0 here. Methods with an out bool set it to false first, so the
 * event source gets false whenever no handler is attached.
 */
using System;
using System.Runtime.InteropServices;
namespace OrgDbServer31
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DatabaseEventsDisp_SinkHelper : DatabaseEventsDisp
    {
        /// <summary>
        /// Set to 0 by the constructor and not read by any method of this class.
        /// </summary>
        public int m_dwCookie;
        public DatabaseEventsDisp_ShutdownEventHandler m_ShutdownDelegate;
        public DatabaseEventsDisp_DocumentCreatedEventHandler m_DocumentCreatedDelegate;
        public DatabaseEventsDisp_DocumentOpenEventHandler m_DocumentOpenDelegate;
        public DatabaseEventsDisp_DocumentClosedEventHandler m_DocumentClosedDelegate;
        public DatabaseEventsDisp_DocumentVerbEventHandler m_DocumentVerbDelegate;
        public DatabaseEventsDisp_ProgressEventHandler m_ProgressDelegate;
        public DatabaseEventsDisp_ShutdownWarningEventHandler m_ShutdownWarningDelegate;
        public DatabaseEventsDisp_AbortingEventHandler m_AbortingDelegate;
        public DatabaseEventsDisp_ErrorEventHandler m_ErrorDelegate;
        public DatabaseEventsDisp_SqlStructureConsistencyEventHandler m_SqlStructureConsistencyDelegate;
        public DatabaseEventsDisp_ShutdownExEventHandler m_ShutdownExDelegate;
        /// <summary>
        /// Like every forwarding method here, it checks its field for null before calling it, so an
        /// event with no handler is dropped without error.
        /// </summary>
        public void Shutdown() 
        {
            if ((this.m_ShutdownDelegate != null)) 
            {
                this.m_ShutdownDelegate();
            }
        }
        public void DocumentCreated(Document a) 
        {
            if ((this.m_DocumentCreatedDelegate != null)) 
            {
                this.m_DocumentCreatedDelegate(a);
            }
        }
        public void DocumentOpen(Document a) 
        {
            if ((this.m_DocumentOpenDelegate != null)) 
            {
                this.m_DocumentOpenDelegate(a);
            }
        }
        public void DocumentClosed(Document a) 
        {
            if ((this.m_DocumentClosedDelegate != null)) 
            {
                this.m_DocumentClosedDelegate(a);
            }
        }
        public void DocumentVerb(Document a, OrgDbStdVerbsEnum b) 
        {
            if ((this.m_DocumentVerbDelegate != null)) 
            {
                this.m_DocumentVerbDelegate(a, b);
            }
        }
        /// <summary>
        /// e must be assigned on every path, so it starts at false. With several handlers on one
        /// multicast delegate, each one writes e in turn and the caller sees the last handler's
        /// value.
        /// </summary>
        public void Progress(OrgDbProgressEnum a, double b, System.DateTime c, object d, out bool e) 
        {
            e = false;
            if ((this.m_ProgressDelegate != null)) 
            {
                this.m_ProgressDelegate(a, b, c, d, out e);
            }
        }
        public void ShutdownWarning(System.DateTime a) 
        {
            if ((this.m_ShutdownWarningDelegate != null)) 
            {
                this.m_ShutdownWarningDelegate(a);
            }
        }
        /// <summary>
        /// Same pattern as Progress: c stays false unless a handler sets it.
        /// </summary>
        public void Aborting(int a, int b, out bool c) 
        {
            c = false;
            if ((this.m_AbortingDelegate != null)) 
            {
                this.m_AbortingDelegate(a, b, out c);
            }
        }
        public void Error() 
        {
            if ((this.m_ErrorDelegate != null)) 
            {
                this.m_ErrorDelegate();
            }
        }
        public void SqlStructureConsistency() 
        {
            if ((this.m_SqlStructureConsistencyDelegate != null)) 
            {
                this.m_SqlStructureConsistencyDelegate();
            }
        }
        public void ShutdownEx(int a) 
        {
            if ((this.m_ShutdownExDelegate != null)) 
            {
                this.m_ShutdownExDelegate(a);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create a sink. Every delegate starts null,
        /// so each event does nothing until its field is assigned.
        /// </summary>
        internal DatabaseEventsDisp_SinkHelper() {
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
