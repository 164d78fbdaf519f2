/*
 * Bridges .NET event subscriptions to a COM connection point. Each add handler creates a new sink
 * helper, advises it on one shared connection point and records it in a list. Each remove handler
 * finds the helper holding the given delegate, unadvises its cookie and drops it. Every event
 * shares that single connection point and that single helper list, and Init looks the connection
 * point up lazily on the first subscription to any event. When the last helper of any kind is
 * removed, the connection point is released and both fields return to null, so the next
 * subscription repeats the lookup. All add and remove bodies lock on the provider instance, so
 * subscription changes to different events are serialized against each other.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;


namespace OrgDbServer31
{
    internal sealed partial class DatabaseEventsDisp_EventProvider : DatabaseEventsDisp_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init. It stays set after the connection
        /// point is released, which is what lets a later subscription call Init again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per active subscription, across all events, each carrying its
        /// advise cookie and exactly one delegate field. It is null before the first subscription
        /// and after the last removal. Remove handlers test it for null, while add handlers rely on
        /// Init to recreate it.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        // The connectionpoint this object manages
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Add handlers call this only while holding the lock and while m_ConnectionPoint is null,
        /// so it runs at the first subscription and again after everything was unsubscribed.
        /// Replacing the helper list here loses nothing because the list is null whenever the
        /// connection point is null.
        /// </summary>
        private void Init()
        {
            // Find CP
            IConnectionPoint pCP = null;
            // Interface id passed to FindConnectionPoint to select which of the container's
            // connection points these events arrive through. The Guid(byte[]) constructor reads
            // these bytes in its own layout order, so they do not map one-to-one onto the
            // hyphenated text form.
            Guid guidCustom = new Guid(new byte[] {
            0x34,0x5b,0x7e,0xaa,0x75,0x07,0x14,0x49,
            0x82,0x7c,0xcb,0xae,0x2c,0xb6,0xd5,0xd9
            });
            m_ConnectionPointContainer.FindConnectionPoint(ref guidCustom, out pCP);
            // Kept so every later add handler advises on the same point and the remove handlers
            // can unadvise through it.
            m_ConnectionPoint = pCP;
            // Starts empty; each successful add appends exactly one helper.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every event below repeats this add/remove pair and differs only in which helper delegate
        /// field it sets and compares, so a change to one pair generally applies to all of them.
        /// </summary>
        public event DatabaseEventsDisp_ShutdownEventHandler Shutdown
        {
            add
            {
                // Taken before the try so the finally only exits a monitor that was actually
                // entered. The same lock guards Init, the helper list and the connection point for
                // every event.
                Monitor.Enter(this);
                try
                {
                    // Lazy lookup: the first subscription, or the first one after a full teardown,
                    // triggers Init.
                    if (null == m_ConnectionPoint)
                        Init();

                    // A fresh helper is created even if the same delegate is already subscribed.
                    // Subscribing one handler twice therefore yields two advised sinks and needs
                    // two removes.
                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    // Advise runs before anything is recorded. If it throws, the helper never
                    // enters the list, the finally still releases the lock, and subscription state
                    // is unchanged.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    // The cookie is the only handle Unadvise accepts, so it must be stored with
                    // the helper.
                    helper.m_dwCookie = cookie;
                    helper.m_ShutdownDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    // Runs on success and on exceptions from Init or Advise alike.
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Null means nothing is subscribed, so removal is a silent no-op. Removing a
                    // handler that was never added also does nothing, because no helper matches.
                    if (null != m_aEventSinkHelpers)
                    {
                        // Captured before any removal. The loop breaks right after RemoveAt, so
                        // the stale count never indexes past the shrunken list.
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Only helpers created by this event's add have this field set, so
                            // other events' helpers are skipped. Delegate equality compares target
                            // and method, so a new delegate built from the same method matches.
                            // Only the first match is removed.
                            if (null != helper.m_ShutdownDelegate && helper.m_ShutdownDelegate.Equals(value))
                            {
                                // The helper leaves the list before Unadvise, so even if Unadvise
                                // throws, the list no longer refers to it.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                // length is the count before removal, so 1 means this was the last
                                // subscription of any event. For example, with one Shutdown and
                                // one Progress handler, removing Shutdown sees 2 and keeps the
                                // point. Removing Progress afterwards sees 1 and tears it down.
                                if (1 >= length)
                                {
                                    // Releases the runtime wrapper for the connection point.
                                    // Nulling both fields afterwards restores the never-subscribed
                                    // state that the add handlers and Init expect.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after one match so duplicate subscriptions are removed one
                                // per call.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme as Shutdown, keyed on m_DocumentCreatedDelegate.
        /// </summary>
        public event DatabaseEventsDisp_DocumentCreatedEventHandler DocumentCreated
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    // Each DocumentCreated subscription gets its own advise on the shared point
                    // and its own cookie.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_DocumentCreatedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Helpers belonging to other events have a null
                            // m_DocumentCreatedDelegate and are passed over.
                            if (null != helper.m_DocumentCreatedDelegate && helper.m_DocumentCreatedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                // Teardown depends on the total helper count, so removing the last
                                // DocumentCreated handler releases the point only when no other
                                // event still has subscribers.
                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_DocumentOpenDelegate.
        /// </summary>
        public event DatabaseEventsDisp_DocumentOpenEventHandler DocumentOpen
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    // The connection point is shared, so a DocumentOpen subscription reuses one
                    // already found for any other event.
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // The delegate is attached only after Advise has returned a cookie.
                    helper.m_DocumentOpenDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Matches DocumentOpen helpers by delegate equality. The first equal
                            // one is removed.
                            if (null != helper.m_DocumentOpenDelegate && helper.m_DocumentOpenDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_DocumentClosedDelegate.
        /// </summary>
        public event DatabaseEventsDisp_DocumentClosedEventHandler DocumentClosed
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    // A failing Advise here leaves no DocumentClosed helper behind.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_DocumentClosedDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Only helpers whose m_DocumentClosedDelegate equals the handler
                            // qualify.
                            if (null != helper.m_DocumentClosedDelegate && helper.m_DocumentClosedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    // Reached only when this DocumentClosed helper was the list's
                                    // sole entry.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_DocumentVerbDelegate.
        /// </summary>
        public event DatabaseEventsDisp_DocumentVerbEventHandler DocumentVerb
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Exactly one delegate field is set per helper, which is how remove tells
                    // events apart.
                    helper.m_DocumentVerbDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Compares only the DocumentVerb field, so a handler with the same
                            // method added to another event is not removed here.
                            if (null != helper.m_DocumentVerbDelegate && helper.m_DocumentVerbDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ProgressDelegate.
        /// </summary>
        public event DatabaseEventsDisp_ProgressEventHandler Progress
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    // Each Progress subscriber adds one more advised sink on the server.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ProgressDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // First helper with an equal Progress delegate wins.
                            if (null != helper.m_ProgressDelegate && helper.m_ProgressDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                // Teardown happens only when the pre-removal count was 1.
                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ShutdownWarningDelegate.
        /// </summary>
        public event DatabaseEventsDisp_ShutdownWarningEventHandler ShutdownWarning
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // The cookie is stored before the delegate, so every listed helper can be
                    // unadvised.
                    helper.m_ShutdownWarningDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Matches on the ShutdownWarning field alone.
                            if (null != helper.m_ShutdownWarningDelegate && helper.m_ShutdownWarningDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_AbortingDelegate.
        /// </summary>
        public event DatabaseEventsDisp_AbortingEventHandler Aborting
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    // A new cookie is issued per Aborting subscription, including duplicates.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_AbortingDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Only Aborting helpers with an equal delegate qualify.
                            if (null != helper.m_AbortingDelegate && helper.m_AbortingDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ErrorDelegate.
        /// </summary>
        public event DatabaseEventsDisp_ErrorEventHandler Error
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // This helper serves only the Error subscription recorded here.
                    helper.m_ErrorDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // A handler never added to Error finds no match, and nothing changes.
                            if (null != helper.m_ErrorDelegate && helper.m_ErrorDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_SqlStructureConsistencyDelegate.
        /// </summary>
        public event DatabaseEventsDisp_SqlStructureConsistencyEventHandler SqlStructureConsistency
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Recorded in the shared list alongside helpers of every other event.
                    helper.m_SqlStructureConsistencyDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Matches on the SqlStructureConsistency field by delegate equality.
                            if (null != helper.m_SqlStructureConsistencyDelegate && helper.m_SqlStructureConsistencyDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same scheme, keyed on m_ShutdownExDelegate.
        /// </summary>
        public event DatabaseEventsDisp_ShutdownExEventHandler ShutdownEx
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == m_ConnectionPoint)
                        Init();

                    DatabaseEventsDisp_SinkHelper helper = new DatabaseEventsDisp_SinkHelper();

                    Int32 cookie = 0;
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Set after Advise so a failed advise records nothing.
                    helper.m_ShutdownExDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        Int32 length = m_aEventSinkHelpers.Count;
                        for (Int32 i = 0; i < length; i++)
                        {
                            DatabaseEventsDisp_SinkHelper helper = (DatabaseEventsDisp_SinkHelper)m_aEventSinkHelpers[i];
                            // Only ShutdownEx helpers with an equal delegate are removed, one per
                            // call.
                            if (null != helper.m_ShutdownExDelegate && helper.m_ShutdownExDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                                if (1 >= length)
                                {
                                    // Releasing here also drops the point for every event, which
                                    // is harmless because no helper of any kind remains.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// No COM lookup happens here, since it is deferred to the first add.
        /// </summary>
        public DatabaseEventsDisp_EventProvider(Object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Only tells the garbage collector not to finalize this instance; the sinks stay advised.
        /// It does not take the lock used by the event accessors.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

}
