/*
 * Turns callbacks from a COM event source into .NET events by giving each added handler its own
 * sink object, advised on a single connection point. The connection point is looked up from the
 * container passed to the constructor, and only when the first handler of any of the seven events
 * is added. It is released once the last sink is removed. All seven events share the container,
 * the connection point and one list of sinks, and every add and remove holds a lock on this
 * instance. A sink carries the delegate in the field for its own event, and that field is how a
 * later remove finds it again.
 */
namespace OrgDbServer31 {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink list and the connection point are either both null (before the first add, or after
    /// the last remove) or both set. Each sink in the list belongs to exactly one handler of one
    /// event.
    /// </summary>
    internal sealed class TableEventsDual_EventProvider : TableEventsDual_Event, IDisposable {
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_ChangedEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_ChangedEventHandler Changed {
            // Adding a handler makes sure the connection point exists, advises a new sink on it,
            // and records that sink together with its cookie so a later remove can unadvise it.
            add {
                // Locking on the instance makes adds and removes run one at a time across all
                // seven events, because they all read and replace the same list and connection
                // point.
                System.Threading.Monitor.Enter(this);
                try {
                    // Whichever event gets the first handler triggers the lookup. Later adds of
                    // any event reuse the same connection point until the last sink is removed.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A new sink is made even if this delegate is already present. Adding handler
                    // X twice gives two sinks with two cookies, and X then needs two removes.
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    // The cookie that Advise returns is the only key Unadvise accepts. If Advise
                    // throws, the sink never reaches the list, and the finally block still
                    // releases the lock.
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // Only the Changed field is set, so only the Changed remove accessor can match
                    // this sink. Removes for the other events skip it because their own fields on
                    // it are null.
                    sh.m_ChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removing a handler finds the first sink whose Changed delegate equals the value,
            // unadvises it, and tears down the connection when that sink was the last one.
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    // A null list means nothing is advised, so the remove does nothing. A handler
                    // that was never added also falls through the loop without any effect.
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        // The count is read before RemoveAt. Reusing it as the loop bound works
                        // because every path that removes an entry breaks out right away.
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same instance method matches. Only the first matching
                            // sink goes, so one of two duplicate sinks remains.
                            if ((((sh.m_ChangedDelegate != null) 
                                        && sh.m_ChangedDelegate.Equals(value)) 
                                        == true)) {
                                // The sink leaves the list before Unadvise runs. If Unadvise
                                // throws, the sink is already gone from the list while the
                                // connection point is still held.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                // The count is the list size before removal and covers sinks of
                                // every event. With count 2 the list drops to 1 and the connection
                                // point is kept. With count 1 the list is now empty and the
                                // teardown below runs.
                                if ((count > 1)) {
                                    break;
                                }
                                // Releasing the connection point and nulling both fields restores
                                // the state before any add, so the next add of any event calls
                                // Init and looks the connection point up again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_BeforeWriteEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_BeforeWriteEventHandler BeforeWrite {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // BeforeWrite follows the Changed scheme with the same lock, lazy Init and one
                    // sink per handler. Only the BeforeWrite field is filled, so only a
                    // BeforeWrite remove can match this sink.
                    sh.m_BeforeWriteDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Sinks added for other events have a null BeforeWrite field. The null
                            // check skips them before Equals is called.
                            if ((((sh.m_BeforeWriteDelegate != null) 
                                        && sh.m_BeforeWriteDelegate.Equals(value)) 
                                        == true)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                // Because the count includes sinks of other events, removing the
                                // only BeforeWrite handler keeps the connection point while, for
                                // example, one Changed sink remains (count 2, so break).
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_BeforeInsertEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_BeforeInsertEventHandler BeforeInsert {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // The sink stores only the BeforeInsert delegate. Its cookie is set right
                    // after Advise so that the remove accessor can unadvise exactly this sink.
                    sh.m_BeforeInsertDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((((sh.m_BeforeInsertDelegate != null) 
                                        && sh.m_BeforeInsertDelegate.Equals(value)) 
                                        == true)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                // If the same BeforeInsert handler was added twice, one remove
                                // takes out only the first sink, and the second stays advised
                                // until a second remove.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_SearchingTextEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_SearchingTextEventHandler SearchingText {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // The SearchingText field is the only one set here. That keeps this sink out
                    // of reach of the remove accessors of the other six events.
                    sh.m_SearchingTextDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((((sh.m_SearchingTextDelegate != null) 
                                        && sh.m_SearchingTextDelegate.Equals(value)) 
                                        == true)) {
                                // Worked case: with sinks [Changed A, SearchingText B], removing B
                                // matches at index 1, count is 2, so B is unadvised and the loop
                                // breaks with only A left.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_ReindexingEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_ReindexingEventHandler Reindexing {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // The Reindexing handler gets its own sink and cookie, even when Reindexing
                    // handlers are already advised on the shared connection point.
                    sh.m_ReindexingDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((((sh.m_ReindexingDelegate != null) 
                                        && sh.m_ReindexingDelegate.Equals(value)) 
                                        == true)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // This is reached only when the Reindexing sink was the sole entry
                                // in the list, so no handler of any event is left on the
                                // connection point.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_ModifyingFieldsEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_ModifyingFieldsEventHandler ModifyingFields {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // The ModifyingFields delegate goes into its own field on a new sink. The list
                    // keeps that sink until a ModifyingFields remove with an equal delegate
                    // arrives.
                    sh.m_ModifyingFieldsDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null check comes before Equals, so sinks belonging to other
                            // events are passed over instead of being compared against the value.
                            if ((((sh.m_ModifyingFieldsDelegate != null) 
                                        && sh.m_ModifyingFieldsDelegate.Equals(value)) 
                                        == true)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        ///    A Delegate of type 'OrgDbServer31.TableEventsDual_BeforeDeleteEventHandler'. 
        ///    You can associate event handlers with an instance of this delegate
        ///    by using the add() delegate operator or by using the '+=' operator from
        ///    Managed C++.
        /// </summary>
        public event TableEventsDual_BeforeDeleteEventHandler BeforeDelete {
            add {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    TableEventsDual_SinkHelper sh = new TableEventsDual_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sh, out cookie);
                    sh.m_dwCookie = cookie;
                    // The BeforeDelete add repeats the same steps: lock, lazy Init, Advise a new
                    // sink, store the cookie and the delegate, then append the sink to the shared
                    // list.
                    sh.m_BeforeDeleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(sh);
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove {
                System.Threading.Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; (index < count); index = (index + 1)) {
                            TableEventsDual_SinkHelper sh = ((TableEventsDual_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if ((((sh.m_BeforeDeleteDelegate != null) 
                                        && sh.m_BeforeDeleteDelegate.Equals(value)) 
                                        == true)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // After this the provider holds only the container, so adding
                                // another handler reconnects through Init.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast is made at construction, so an object that is not a connection point container
        /// fails here rather than at the first add. No connection is made until a handler is added.
        /// </summary>
        public TableEventsDual_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// The container is kept for the whole lifetime of the provider, because Init may look the
        /// connection point up again after every full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// The list holds one sink per added handler across all events. It is created only in Init
        /// and set back to null by the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point is shared by every sink. It is null until the first add and again
        /// after the last remove.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Init asks the container for the connection point of one event interface and then starts
        /// an empty sink list. It is called only while the lock is held and the connection point is
        /// null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // The interface ID is built from 16 raw bytes in the layout that the Guid(byte[])
            // constructor reads. It has to match the event interface of the COM source, or the
            // lookup fails.
            System.Guid tmpIID = new System.Guid(new byte[] { 240, 189, 23, 88, 166, 242, 163, 78, 151, 184, 130, 16, 63, 154, 30, 33 });
            // A failing HRESULT from FindConnectionPoint surfaces as an exception before either
            // field is assigned, so the provider stays in its empty state and the add that called
            // Init throws.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // The list is created here and only after the connection point was found. That keeps
            // the rule that the two fields are set together.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #region IDisposable Members
        public void Dispose() {
            // Reflection finds a non-public instance method named Finalize on the runtime type and
            // invokes it on this instance with no arguments.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization stops the runtime from running the finalizer again for this
            // instance after Dispose has invoked it.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
