/*
 * Wraps a COM object's connection points so .NET code can attach delegates to its outgoing events.
 * Each provider class serves one event interface and keeps one sink helper per subscription,
 * holding the handler and the cookie returned by Advise. No connection point is looked up until
 * the first add call, which runs Init against the cached container. All adds and removes run under
 * the instance's monitor. Removing the last sink of any kind releases the connection point and
 * resets both fields, so a later add starts over.
 */
namespace OrgDbServer31 {
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;

    internal sealed partial class TableEventsDisp_EventProvider : OrgDbServer31.TableEventsDisp_Event, System.IDisposable {
        // a cache for our connection point container
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // our sink(s)
        private System.Collections.ArrayList m_aEventSinkHelpers;

        // a cache for our connection point
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        #region Constructor finalizer
        /// <summary>
        /// Only caches the object as a connection point container. The cast throws
        /// InvalidCastException at once if the runtime callable wrapper does not implement
        /// IConnectionPointContainer. The connection point itself is fetched later by Init.
        /// </summary>
        public TableEventsDisp_EventProvider(object RCWobj) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWobj));
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Called only from the add methods, under the lock and only while m_ConnectionPoint is
        /// null. The lookup therefore happens once per round of subscriptions rather than at
        /// construction.
        /// </summary>
        void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The fixed interface ID of the event interface this provider serves. If the container
            // has no connection point for it, the COM error comes out of FindConnectionPoint as an
            // exception and neither field is assigned.
            System.Guid tmp = new System.Guid(new byte[] { 40, 180, 62, 3, 63, 62, 30, 79, 163, 108, 250, 197, 22, 215, 251, 3 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            // The list is created in the same step as the connection point, so the two are either
            // both null or both set. The remove methods test only the list and then use the
            // connection point without a null check.
            m_aEventSinkHelpers = (new System.Collections.ArrayList());
        }

        /// <summary>
        /// Each call creates a separate sink and a separate Advise registration. Adding the same
        /// handler twice therefore gives two registrations, each needing its own removal.
        /// </summary>
        public event TableEventsDisp_ChangedEventHandler Changed { add {
            System.Threading.Monitor.Enter(this);
            try {
                // This is the first subscription, or the first after the last one was removed:
                // fetch the connection point and a fresh sink list.
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                // If Advise throws, the exception leaves before the sink is stored, so the list
                // never holds a sink without a cookie. The finally block still releases the
                // monitor.
                m_ConnectionPoint.Advise(sink, out cookie);
                // Unadvise needs this cookie, so it is kept on the sink that the remove methods
                // later find by handler.
                sink.m_dwCookie = cookie;
                // Only this sink's Changed delegate is set and its other delegate fields stay
                // null, which is how the remove methods for other events pass it over.
                sink.m_ChangedDelegate = value;
                // One list holds sinks of every event kind, so its count is the total number of
                // live registrations on this connection point.
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks for the first sink whose Changed delegate equals the handler, unadvises it and
        /// drops it from the list. A handler that was never added, or was already removed, leaves
        /// everything unchanged and raises no error.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before the first add and again after the last removal; in that
                // case there is nothing to unadvise.
                if (m_aEventSinkHelpers != null) {
                    // Read once before the loop. The loop leaves right after its only RemoveAt, so
                    // this count never goes stale while the list is being indexed.
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The guard plus the do-while works as a plain while loop, so an empty list
                    // runs no iteration.
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Delegate Equals matches on both target object and method. A newly
                            // built delegate for the same method on the same object therefore
                            // finds the sink added earlier.
                            if (((sink.m_ChangedDelegate != null) 
                                        && (sink.m_ChangedDelegate.Equals(value) != false))) {
                                // RemoveAt shifts later sinks down one place, but the loop breaks
                                // straight afterwards, so the shifted index is never read.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // eventCount is the count before RemoveAt. With 3 sinks it is 3
                                // and 2 remain, so the connection point is kept. With 1 sink it is
                                // 1, the list is now empty, and execution falls through to the
                                // release.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                // Drops the wrapper's reference to the connection point once no
                                // sink is registered on it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Resetting both fields returns the provider to its
                                // just-constructed state. The next add sees a null connection
                                // point and runs Init again, while the container stays cached.
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // No match at this index; move on until every sink has been tested.
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }


        /// <summary>
        /// Follows the same Init-on-demand, Advise and record steps as add_Changed, but the new
        /// sink carries only the BeforeWrite delegate.
        /// </summary>
        public event TableEventsDisp_BeforeWriteEventHandler BeforeWrite { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_BeforeWriteDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_BeforeWriteDelegate only, so a sink registered for another event is never
        /// unadvised here, even if it holds an equal handler.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_BeforeWriteDelegate != null) 
                                        && (sink.m_BeforeWriteDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // Any sinks still registered, of this or another event kind, keep
                                // the shared connection point alive.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Adds a BeforeInsert registration. The shared lock means this cannot interleave with an
        /// Init or a release started by another add or remove on this instance.
        /// </summary>
        public event TableEventsDisp_BeforeInsertEventHandler BeforeInsert { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_BeforeInsertDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing the last BeforeInsert sink releases the connection point only if no sink of any
        /// other kind is left, because the release test uses the total count.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_BeforeInsertDelegate != null) 
                                        && (sink.m_BeforeInsertDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Each SearchingText subscription costs its own Advise call to the component and receives
        /// its own cookie.
        /// </summary>
        public event TableEventsDisp_SearchingTextEventHandler SearchingText { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_SearchingTextDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The scan starts at index 0, so when the same handler was added more than once, the
        /// earliest registration is the one unadvised.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_SearchingTextDelegate != null) 
                                        && (sink.m_SearchingTextDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Init is reached here only when m_ConnectionPoint is null, so a provider that already has
        /// subscribers for other events reuses the existing connection point.
        /// </summary>
        public event TableEventsDisp_ReindexingEventHandler Reindexing { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ReindexingDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Suppose a Changed sink sits at index 0 and a Reindexing sink at index 1. The loop skips
        /// index 0 because its Reindexing field is null, then removes index 1. The connection point
        /// is kept because eventCount was 2.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_ReindexingDelegate != null) 
                                        && (sink.m_ReindexingDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Stores the handler in the sink's ModifyingFields slot. The cookie is set before the
        /// delegate, and both are set before the sink joins the list that the remove methods scan.
        /// </summary>
        public event TableEventsDisp_ModifyingFieldsEventHandler ModifyingFields { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ModifyingFieldsDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When nothing matches, the loop ends with index equal to eventCount and the provider
        /// state is untouched.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_ModifyingFieldsDelegate != null) 
                                        && (sink.m_ModifyingFieldsDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Like the other add methods, holds the instance monitor for the whole of Init and Advise,
        /// so a remove on another thread waits until the sink is in the list.
        /// </summary>
        public event TableEventsDisp_BeforeDeleteEventHandler BeforeDelete { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }
                OrgDbServer31.TableEventsDisp_SinkHelper sink = new OrgDbServer31.TableEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_BeforeDeleteDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// After the final removal here m_aEventSinkHelpers is null. A later remove call for any
        /// event then returns at the null check without touching the released connection point.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.TableEventsDisp_SinkHelper sink = ((OrgDbServer31.TableEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_BeforeDeleteDelegate != null) 
                                        && (sink.m_BeforeDeleteDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        #endregion

        /// <summary>
        /// Only tells the garbage collector not to finalize this instance later; the sinks stay
        /// advised.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }


    //============================================================
    // CLASS: ParserEventsDisp_EventProvider
    //============================================================
    internal sealed partial class ParserEventsDisp_EventProvider : OrgDbServer31.ParserEventsDisp_Event, System.IDisposable {

        // a cache for our connection point container
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // our sink(s)
        private System.Collections.ArrayList m_aEventSinkHelpers;

        // a cache for our connection point
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        #region Constructor finalizer
        /// <summary>
        /// Same caching as the table provider: the cast is the only work, so creating the provider
        /// makes no call into the component.
        /// </summary>
        public ParserEventsDisp_EventProvider(object RCWobj) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWobj));
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Looks up the parser event connection point by its own fixed interface ID and starts an
        /// empty sink list, setting both fields together.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] { 15, 131, 209, 203, 132, 224, 4, 64, 173, 162, 223, 65, 28, 27, 247, 64 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Registers a MsgBox handler through a ParserEventsDisp_SinkHelper. MsgBox and ClientText
        /// subscriptions share this provider's single list and connection point.
        /// </summary>
        public event ParserEventsDisp_MsgBoxEventHandler MsgBox { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                OrgDbServer31.ParserEventsDisp_SinkHelper sink = new OrgDbServer31.ParserEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_MsgBoxDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only sinks with a non-null MsgBox delegate are compared, so ClientText sinks in the same
        /// list are passed over.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.ParserEventsDisp_SinkHelper sink = ((OrgDbServer31.ParserEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_MsgBoxDelegate != null) 
                                        && (sink.m_MsgBoxDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // eventCount counts both MsgBox and ClientText sinks. With one of
                                // each, removing the MsgBox sink leaves the connection point in
                                // place.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// Advises a new sink even when a MsgBox sink already exists, so a client subscribed to
        /// both events holds two cookies on the same connection point.
        /// </summary>
        public event ParserEventsDisp_ClientTextEventHandler ClientText { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                OrgDbServer31.ParserEventsDisp_SinkHelper sink = new OrgDbServer31.ParserEventsDisp_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ClientTextDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When the ClientText sink removed here was the only registration, the connection point is
        /// released and set to null along with the list.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.ParserEventsDisp_SinkHelper sink = ((OrgDbServer31.ParserEventsDisp_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_ClientTextDelegate != null) 
                                        && (sink.m_ClientTextDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        #endregion

        /// <summary>
        /// Calls SuppressFinalize so the garbage collector does not finalize this instance; the
        /// sinks stay advised.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }


    //============================================================
    // CLASS: ParserEventsDual_EventProvider
    //============================================================
    internal sealed partial class ParserEventsDual_EventProvider : OrgDbServer31.ParserEventsDual_Event, System.IDisposable {

        // a cache for our connection point container
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // our sink(s)
        private System.Collections.ArrayList m_aEventSinkHelpers;

        // a cache for our connection point
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        #region Constructor finalizer
        /// <summary>
        /// Performs the same container cast for the dual parser event interface. Nothing is looked
        /// up from the component until the first add.
        /// </summary>
        public ParserEventsDual_EventProvider(object RCWobj) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWobj));
        }
        #endregion

        #region Helper functions
        /// <summary>
        /// Fetches the connection point for the dual interface ID below, which differs from the one
        /// ParserEventsDisp_EventProvider uses. Subscriptions through the two providers are
        /// therefore tracked in separate lists.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp = new System.Guid(new byte[] { 4, 149, 203, 35, 46, 45, 111, 67, 130, 220, 73, 194, 62, 192, 190, 128 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Holds the lock across Init, so two threads adding the first handlers at once cannot both
        /// run FindConnectionPoint and overwrite each other's list.
        /// </summary>
        public event ParserEventsDual_MsgBoxEventHandler MsgBox { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                OrgDbServer31.ParserEventsDual_SinkHelper sink = new OrgDbServer31.ParserEventsDual_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_MsgBoxDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Suppose handlers h1 and h2 were added for MsgBox. Removing h2 scans index 0 (h1, no
        /// match) and index 1 (match), unadvises that cookie, and keeps the connection point
        /// because eventCount was 2. Removing h1 then sees eventCount 1 and releases it.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.ParserEventsDual_SinkHelper sink = ((OrgDbServer31.ParserEventsDual_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_MsgBoxDelegate != null) 
                                        && (sink.m_MsgBoxDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                if ((eventCount > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }

        /// <summary>
        /// The sink is created fresh for each call and never reused, so its cookie always belongs
        /// to exactly one Advise.
        /// </summary>
        public event ParserEventsDual_ClientTextEventHandler ClientText { add {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    this.Init();
                }

                OrgDbServer31.ParserEventsDual_SinkHelper sink = new OrgDbServer31.ParserEventsDual_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sink, out cookie);
                sink.m_dwCookie = cookie;
                sink.m_ClientTextDelegate = value;
                m_aEventSinkHelpers.Add(sink);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Every change to the list and to the connection point fields happens inside this monitor,
        /// so a removal cannot overlap an add on the same provider.
        /// </summary>
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int eventCount = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((index < eventCount)) {
                        do {
                            OrgDbServer31.ParserEventsDual_SinkHelper sink = ((OrgDbServer31.ParserEventsDual_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((sink.m_ClientTextDelegate != null) 
                                        && (sink.m_ClientTextDelegate.Equals(value) != false))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                // Stops here while other sinks remain registered on the dual
                                // connection point.
                                if ((eventCount > 1)) {
                                    break;
                                }
                                // Reached only when the list has just become empty, so no sink
                                // still depends on this connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        } while ((index < eventCount));
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        #endregion

        /// <summary>
        /// SuppressFinalize keeps the garbage collector from finalizing this instance later; the
        /// sinks stay advised.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
