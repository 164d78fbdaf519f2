/*
 * Declares the dispatch-only event interface a Database object calls on its subscribers, one
 * delegate for each of its eleven events, and DatabaseEventsDisp_Event, which exposes those
 * callbacks as ordinary C# events. A subscriber adds handlers to DatabaseEventsDisp_Event, and the
 * ComEventInterface attribute names DatabaseEventsDisp_EventProvider as the type that handles
 * adding and removing them. The interface methods, delegates and events mirror one another in name
 * and parameters.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// InterfaceIsIDispatch means calls on this interface arrive only through IDispatch::Invoke.
    /// The DispIds 1 to 11 are what identify each method, not its position in the declaration.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("AA7E5B34-0775-4914-827C-CBAE2CB6D5D9")]
    public interface DatabaseEventsDisp
    {
        
        /// <summary>
        /// PreserveSig keeps each method exactly as declared, so a returned HRESULT is not turned
        /// into an exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Shutdown();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DocumentCreated([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DocumentOpen([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DocumentClosed([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DocumentVerb([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] OrgDbStdVerbsEnum VerbId);
        
        /// <summary>
        /// Progress passes a progress value, a time-remaining DateTime and the object being worked
        /// on as an IDispatch. pbAbort is an out parameter, so the handler has to assign it, and
        /// that value goes back to the caller.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Progress([In()] OrgDbProgressEnum ProgressId, [In()] double dblProgress, [In()] System.DateTime TimeRemaining, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject, [Out()] out bool pbAbort);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShutdownWarning(System.DateTime Timeout);
        
        /// <summary>
        /// Aborting passes an error code and a cookie as plain ints. The handler has to set
        /// pbContinue before it returns.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Aborting([In()] int hrError, [In()] int lCookie, [Out()] out bool pbContinue);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Error();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SqlStructureConsistency();
        
        /// <summary>
        /// ShutdownEx differs from the parameterless Shutdown by carrying an hrError value.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShutdownEx([In()] int hrError);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM, so they serve only as handler types for
    /// DatabaseEventsDisp_Event. Each one copies the signature of the interface method of the same
    /// name, out parameters included.
    /// </summary>
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_ErrorEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_DocumentCreatedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_DocumentOpenEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_DocumentClosedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_DocumentVerbEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] OrgDbStdVerbsEnum VerbId);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_ProgressEventHandler([In()] OrgDbProgressEnum ProgressId, [In()] double dblProgress, [In()] System.DateTime TimeRemaining, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject, [Out()] out bool pbAbort);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_ShutdownWarningEventHandler(System.DateTime Timeout);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_AbortingEventHandler([In()] int hrError, [In()] int lCookie, [Out()] out bool pbContinue);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_SqlStructureConsistencyEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_ShutdownEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDisp_ShutdownExEventHandler([In()] int hrError);
    
    /// <summary>
    /// ComEventInterface names DatabaseEventsDisp as the source interface and
    /// DatabaseEventsDisp_EventProvider as the type that carries out subscription when handlers are
    /// added or removed.
    /// </summary>
    [ComEventInterface(typeof(DatabaseEventsDisp), typeof(DatabaseEventsDisp_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DatabaseEventsDisp_Event
    {
        event DatabaseEventsDisp_ShutdownEventHandler Shutdown;
        event DatabaseEventsDisp_DocumentCreatedEventHandler DocumentCreated;
        event DatabaseEventsDisp_DocumentOpenEventHandler DocumentOpen;
        event DatabaseEventsDisp_DocumentClosedEventHandler DocumentClosed;
        event DatabaseEventsDisp_DocumentVerbEventHandler DocumentVerb;
        /// <summary>
        /// If several handlers are attached and run as one multicast delegate, each writes pbAbort
        /// in turn, so the last one to run decides the value returned.
        /// </summary>
        event DatabaseEventsDisp_ProgressEventHandler Progress;
        event DatabaseEventsDisp_ShutdownWarningEventHandler ShutdownWarning;
        event DatabaseEventsDisp_AbortingEventHandler Aborting;
        event DatabaseEventsDisp_ErrorEventHandler Error;
        event DatabaseEventsDisp_SqlStructureConsistencyEventHandler SqlStructureConsistency;
        event DatabaseEventsDisp_ShutdownExEventHandler ShutdownEx;
    }
}
