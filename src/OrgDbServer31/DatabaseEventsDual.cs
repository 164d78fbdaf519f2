/*
 * Declares the dual form of the Database event interface. It has the same eleven methods,
 * parameters and DispIds 1 to 11 as DatabaseEventsDisp, so the object can reach a subscriber
 * through a vtable as well as through IDispatch. Matching delegates and a DatabaseEventsDual_Event
 * interface follow. Unlike the dispatch form, these methods have no PreserveSig, so a failing
 * HRESULT from a call becomes a managed exception. Both the interface and its _Event interface are
 * marked hidden in the type library.
 */
namespace OrgDbServer31
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Because the interface is dual, it can be bound early through the vtable, where the order of
    /// methods fixes their slots, or late through the DispIds. Both the order and the DispIds
    /// therefore have to stay as they are.
    /// </summary>
    [ComImport()]
    [Guid("62D14803-8074-4C53-AF70-0AF11110B6EB")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface DatabaseEventsDual
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Shutdown();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentCreated([In][MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentOpen([In][MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentClosed([In][MarshalAs(UnmanagedType.Interface)] Document pDocument);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DocumentVerb([In][MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] OrgDbStdVerbsEnum VerbId);
        
        /// <summary>
        /// As in the dispatch form, pbAbort is an out parameter the implementer must assign; here
        /// it goes back through the vtable call.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Progress([In()] OrgDbProgressEnum ProgressId, [In()] double dblProgress, [In()] System.DateTime TimeRemaining, [In][MarshalAs(UnmanagedType.IDispatch)] object pObject, [Out()] out bool pbAbort);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShutdownWarning(System.DateTime Timeout);
        
        /// <summary>
        /// pbContinue is likewise an out parameter, and the handler has to set it before returning.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Aborting([In()] int hrError, [In()] int lCookie, [Out()] out bool pbContinue);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Error();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SqlStructureConsistency();
        
        /// <summary>
        /// ShutdownEx keeps DispId 11, the same as in DatabaseEventsDisp, so the two forms agree
        /// for late-bound callers.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShutdownEx([In()] int hrError);
    }
    
    /// <summary>
    /// The delegates are declared in a different order from the interface methods. This has no
    /// effect, because C# gives no meaning to the order in which delegate types are declared.
    /// </summary>
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_SqlStructureConsistencyEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_ErrorEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_DocumentOpenEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_DocumentVerbEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument, [In()] OrgDbStdVerbsEnum VerbId);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_ShutdownWarningEventHandler(System.DateTime Timeout);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_DocumentCreatedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_DocumentClosedEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Document pDocument);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_ProgressEventHandler([In()] OrgDbProgressEnum ProgressId, [In()] double dblProgress, [In()] System.DateTime TimeRemaining, [In()] [MarshalAs(UnmanagedType.IDispatch)] object pObject, [Out()] out bool pbAbort);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_ShutdownEventHandler();
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_AbortingEventHandler([In()] int hrError, [In()] int lCookie, [Out()] out bool pbContinue);
    
    [ComVisible(false)]
    public delegate void DatabaseEventsDual_ShutdownExEventHandler([In()] int hrError);
    
    /// <summary>
    /// Unlike DatabaseEventsDisp_Event, this interface has no ComEventInterface attribute, so it
    /// names no event provider type.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DatabaseEventsDual_Event
    {
        event DatabaseEventsDual_ShutdownEventHandler Shutdown;
        event DatabaseEventsDual_DocumentCreatedEventHandler DocumentCreated;
        event DatabaseEventsDual_DocumentOpenEventHandler DocumentOpen;
        event DatabaseEventsDual_DocumentClosedEventHandler DocumentClosed;
        event DatabaseEventsDual_DocumentVerbEventHandler DocumentVerb;
        /// <summary>
        /// Like its dispatch counterpart, a Progress handler returns pbAbort through an out
        /// parameter, so with several handlers the last one to run sets the result.
        /// </summary>
        event DatabaseEventsDual_ProgressEventHandler Progress;
        event DatabaseEventsDual_ShutdownWarningEventHandler ShutdownWarning;
        event DatabaseEventsDual_AbortingEventHandler Aborting;
        event DatabaseEventsDual_ErrorEventHandler Error;
        event DatabaseEventsDual_SqlStructureConsistencyEventHandler SqlStructureConsistency;
        event DatabaseEventsDual_ShutdownExEventHandler ShutdownEx;
    }
}
