/*
 * Connects .NET event handlers to the COM connection points of three IMAPI2 event interfaces:
 * file-system image progress, disc erase progress and data-writing progress. Each provider takes a
 * connection point container and finds the point whose GUID matches its events interface. It wraps
 * every added handler in a sink helper and advises that helper there. The sink helper holds the
 * delegate and the advise cookie, and COM calls its Update, which forwards to the delegate. The
 * provider's Hashtable, keyed by delegate, is the shared state that remove and Cleanup use to
 * unadvise; Cleanup then releases the connection point.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System;

namespace IMAPI2.Interop 
{ 
    // Implementation of type-safe and sinkable-helper for 
    // event DFileSystemImage_EventHandler. 
    [ClassInterface(ClassInterfaceType.None)] 
    sealed class DFileSystemImage_EventProvider : DFileSystemImage_Event, IDisposable 
    { 
        // Reference to the connection point
        private IConnectionPoint m_connectionPoint = null; 

        // Hash table of sinks
        private System.Collections.Hashtable m_aEventSinkHelpers = new System.Collections.Hashtable(); 

        /// <summary>
        /// pointContainer has to implement IConnectionPointContainer; otherwise the cast yields
        /// null and the lookup throws.
        /// </summary>
        public DFileSystemImage_EventProvider(Object pointContainer) 
        { 
            // The GUID of the events interface type picks which of the container's connection
            // points is returned, so the provider is wired to that interface's events.
            Guid aGUID = typeof(DFileSystemImageEvents).GUID; 
            IConnectionPointContainer aConnectionPointContainer = pointContainer as IConnectionPointContainer;

            // Taken on the same monitor that the event accessors and Cleanup use, so
            // m_connectionPoint is written under the lock they read it under.
            lock(this) 
            { 
                aConnectionPointContainer.FindConnectionPoint(ref aGUID, out m_connectionPoint); 
            } 
        } 

        public event DFileSystemImage_EventHandler Update 
        {
            // Each handler gets its own sink, advised separately, and the cookie is kept for
            // Unadvise. The table is keyed by the delegate, so Hashtable.Add throws if the same
            // delegate is added twice.
            add
            { 
                // One lock around Advise and the table insert keeps a concurrent remove or Cleanup
                // from seeing a sink that is advised but not yet recorded.
                lock(this) 
                { 
                    DFileSystemImage_SinkHelper aSinkHelper = 
                        new DFileSystemImage_SinkHelper(value); 

                    int nConnectionCookie; 
                    // Advise gives the sink to the COM object, which then calls the sink's Update
                    // for each event. It returns a cookie that identifies this one subscription.
                    m_connectionPoint.Advise(aSinkHelper, 
                        out nConnectionCookie); 

                    // Stored on the helper because the cookie is the only way to undo this Advise
                    // later, in remove or Cleanup.
                    aSinkHelper.Cookie = nConnectionCookie; 
                    // The key equals value. Delegate.Equals compares target and method, so a later
                    // remove with a new delegate for the same method and target still finds this
                    // entry.
                    m_aEventSinkHelpers.Add(aSinkHelper.UpdateDelegate, 
                        aSinkHelper); 
                } 
            }
            remove
            {
                lock(this) 
                {  
                    // The Hashtable indexer returns null for an unknown key, so removing a handler
                    // that was never added does nothing.
                    DFileSystemImage_SinkHelper aSinkHelper = 
                        m_aEventSinkHelpers[value] 
                        as DFileSystemImage_SinkHelper; 

                    if(aSinkHelper != null) 
                    { 
                        // Unadvise comes before Remove, so the sink is disconnected while its
                        // cookie is still at hand.
                        m_connectionPoint.Unadvise(aSinkHelper.Cookie); 
                        m_aEventSinkHelpers.Remove( 
                            aSinkHelper.UpdateDelegate); 
                    } 
                } 
            }
        }

        /// <summary>
        /// Runs Cleanup when Dispose was never called.
        /// </summary>
        ~DFileSystemImage_EventProvider() 
        { 
            Cleanup(); 
        } 

        public void Dispose() 
        { 
            Cleanup(); 
            // Keeps the finalizer from running Cleanup a second time.
            GC.SuppressFinalize(this); 
        } 

        /// <summary>
        /// Every sink is unadvised before the connection point is released, because Unadvise goes
        /// through it.
        /// </summary>
        private void Cleanup() 
        { 
            lock(this) 
            { 
                try 
                { 
                    // The table is not changed while it is enumerated, which would throw; Clear
                    // follows the loop instead.
                    foreach(DFileSystemImage_SinkHelper aSinkHelper in 
                        m_aEventSinkHelpers.Values) 
                    { 
                        m_connectionPoint.Unadvise(aSinkHelper.Cookie); 
                    } 

                    m_aEventSinkHelpers.Clear(); 
                    // Decrements the runtime wrapper's reference count on the connection point,
                    // after every stored sink has been unadvised.
                    Marshal.ReleaseComObject(m_connectionPoint); 
                } 
                catch(System.Threading.SynchronizationLockException) 
                { 
                    // Finalization is run on a different thread and 
                    // this object does not support cross-thread access.' 
                    return; 
                } 
            } 
        } 
    } 


    // Implementation of type-safe and sinkable-helper for 
    // event DiscFormat2Erase_EventHandler. 
    [ClassInterface(ClassInterfaceType.None)] 
    sealed class DiscFormat2Erase_EventProvider 
        : DiscFormat2Erase_Event, IDisposable 
    { 
        // Reference to the connection point
        private IConnectionPoint m_connectionPoint = null; 

        // Hash table of sinks
        private System.Collections.Hashtable m_aEventSinkHelpers = new System.Collections.Hashtable(); 

        /// <summary>
        /// Works like DFileSystemImage_EventProvider, for disc erase events.
        /// </summary>
        public DiscFormat2Erase_EventProvider(Object pointContainer) 
        { 
            // Same lookup as the file-system image provider, with the erase events interface's
            // GUID.
            Guid aGUID = typeof(DDiscFormat2EraseEvents).GUID; 
            IConnectionPointContainer aConnectionPointContainer = pointContainer as IConnectionPointContainer;

            lock(this) 
            { 
                aConnectionPointContainer.FindConnectionPoint(ref aGUID, out m_connectionPoint); 
            } 
        } 

        public event DiscFormat2Erase_EventHandler Update 
        {
            add
            { 
                lock(this) 
                { 
                    // A fresh helper per handler, so each handler has its own subscription and
                    // cookie.
                    DiscFormat2Erase_SinkHelper aSinkHelper = 
                        new DiscFormat2Erase_SinkHelper(value); 

                    // The -1 is never read: Advise assigns the out parameter before the cookie is
                    // stored.
                    int nConnectionCookie = -1; 
                    m_connectionPoint.Advise(aSinkHelper, 
                        out nConnectionCookie); 

                    aSinkHelper.Cookie = nConnectionCookie; 
                    m_aEventSinkHelpers.Add(aSinkHelper.UpdateDelegate, 
                        aSinkHelper); 
                } 
            }
            remove
            {
                lock(this) 
                {  
                    DiscFormat2Erase_SinkHelper aSinkHelper = 
                         m_aEventSinkHelpers[value] 
                        as DiscFormat2Erase_SinkHelper; 

                    if(aSinkHelper != null) 
                    { 
                        // Uses the cookie saved by add; the entry is then removed under the same
                        // delegate key it was added with.
                        m_connectionPoint.Unadvise(aSinkHelper.Cookie); 
                        m_aEventSinkHelpers.Remove( 
                            aSinkHelper.UpdateDelegate); 
                    } 
                } 
            }
        }

        ~DiscFormat2Erase_EventProvider() 
        { 
            Cleanup(); 
        } 

        public void Dispose() 
        { 
            Cleanup(); 
            // Without this the finalizer would run Cleanup again on a connection point already
            // released.
            GC.SuppressFinalize(this); 
        } 

        private void Cleanup() 
        { 
            lock(this) 
            { 
                try 
                { 
                    foreach(DiscFormat2Erase_SinkHelper aSinkHelper in 
                        m_aEventSinkHelpers.Values) 
                    { 
                        m_connectionPoint.Unadvise(aSinkHelper.Cookie); 
                    } 

                    m_aEventSinkHelpers.Clear(); 
                    // Released after the loop, so each Unadvise above still has a live connection
                    // point.
                    Marshal.ReleaseComObject(m_connectionPoint); 
                } 
                catch(System.Threading.SynchronizationLockException) 
                { 
                    // Finalization is run on a different thread and 
                    // this object does not support cross-thread access.' 
                    return; 
                } 
            } 
        } 
    } 

    // Helpers for events DFileSystemImage_EventHandler and DiscFormat2Erase_EventHandler, shaped
    // like DiscFormat2Data_SinkHelper below.
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DFileSystemImage_SinkHelper : DFileSystemImageEvents
    {
        /// <summary>
        /// A null handler is rejected here, so a helper created by a provider starts with a
        /// delegate for Update to call.
        /// </summary>
        public DFileSystemImage_SinkHelper(DFileSystemImage_EventHandler eventHandler)
        {
            if (eventHandler == null)
            { throw new ArgumentNullException("Delegate (callback function) cannot be null"); }
            UpdateDelegate = eventHandler;
        }

        /// <summary>
        /// Called by COM for each file-system image progress event. The sender comes in as an
        /// IDispatch object, and the file name and sector counts are passed on unchanged.
        /// </summary>
        public void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, [In] int copiedSectors, [In] int totalSectors)
        {
            UpdateDelegate(sender, currentFile, copiedSectors, totalSectors);
        }

        /// <summary>
        /// Zero until the provider assigns the cookie returned by Advise.
        /// </summary>
        public int Cookie { get; set; }

        public DFileSystemImage_EventHandler UpdateDelegate { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DiscFormat2Erase_SinkHelper : DDiscFormat2EraseEvents
    {
        public DiscFormat2Erase_SinkHelper(DiscFormat2Erase_EventHandler eventHandler)
        {
            if (eventHandler == null)
            { throw new ArgumentNullException("Delegate (callback function) cannot be null"); }
            UpdateDelegate = eventHandler;
        }

        /// <summary>
        /// Called by COM during an erase with the elapsed and estimated total time in seconds.
        /// </summary>
        public void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In] int elapsedSeconds, [In] int estimatedTotalSeconds)
        {
            UpdateDelegate(sender, elapsedSeconds, estimatedTotalSeconds);
        }

        public int Cookie { get; set; }

        public DiscFormat2Erase_EventHandler UpdateDelegate { get; set; }
    }

    // Helper class for event DiscFormat2Data_EventsHandler. 
    [ClassInterface(ClassInterfaceType.None)] 
    [TypeLibType(
        (TypeLibTypeFlags.FHidden)
    )] 
    public sealed class DiscFormat2Data_SinkHelper : DDiscFormat2DataEvents 
    { 
        /// <summary>
        /// Starts at 0 and holds the advise cookie once the provider sets Cookie.
        /// </summary>
        private int m_dwCookie; 
        /// <summary>
        /// The handler Update invokes; it is also the provider's Hashtable key for this helper.
        /// </summary>
        private DiscFormat2Data_EventsHandler m_UpdateDelegate; 

        /// <summary>
        /// COM sink for one handler: Update forwards to the delegate, and the provider sets Cookie
        /// after Advise.
        /// </summary>
        public DiscFormat2Data_SinkHelper( 
            DiscFormat2Data_EventsHandler eventHandler) 
        { 
            if (eventHandler == null) 
            { throw new ArgumentNullException("Delegate (callback function) cannot be null"); } 

            m_dwCookie = 0; 

            m_UpdateDelegate = eventHandler; 
        } 

        /// <summary>
        /// Both arguments arrive as IDispatch objects and are passed to the delegate unchanged.
        /// </summary>
        public void Update( 
            [In, MarshalAs(
                 UnmanagedType.IDispatch
              )
            ] System.Object sender, 
            [In, MarshalAs(
                 UnmanagedType.IDispatch
              )
            ] System.Object args) 
        { 
            // Runs the handler on whatever thread calls Update, before returning to COM.
            m_UpdateDelegate(sender, args); 
        } 

        public int Cookie 
        {
            get
            { 
                return m_dwCookie; 
            }
            set
            { 
                m_dwCookie = value; 
            }
        }

        public DiscFormat2Data_EventsHandler UpdateDelegate 
        {
            get
            { 
                return m_UpdateDelegate; 
            }
            set
            { 
                m_UpdateDelegate = value; 
            }
        }
    } 

    // Implementation of type-safe and sinkable-helper for 
    // event DiscFormat2Data_EventsHandler
    [ClassInterface(ClassInterfaceType.None)] 
    sealed class DiscFormat2Data_EventsProvider : DiscFormat2Data_Events, IDisposable 
    { 
        /// <summary>
        /// Unlike the other providers, both fields are set in the constructor rather than at
        /// declaration.
        /// </summary>
        private System.Collections.Hashtable m_aEventSinkHelpers; 
        private IConnectionPoint m_ConnectionPoint; 

        public DiscFormat2Data_EventsProvider(Object pointContainer) 
        { 
            lock(this) 
            { 
                // In a new object the field is still null, so this block always runs.
                if (m_ConnectionPoint == null) 
                { 
                    m_aEventSinkHelpers = new System.Collections.Hashtable();

                    Guid aGUID = typeof(DDiscFormat2DataEvents).GUID; 
                    IConnectionPointContainer aConnectionPointContainer 
                        = pointContainer as IConnectionPointContainer;

                    // Fills m_ConnectionPoint through the out parameter; add, remove and Cleanup
                    // all use it.
                    aConnectionPointContainer.FindConnectionPoint(
                        ref aGUID, out m_ConnectionPoint ); 
                } 
            } 
        } 

        /// <summary>
        /// Same add and remove rules as the other providers.
        /// </summary>
        public event DiscFormat2Data_EventsHandler Update 
        {
            add
            { 
                lock(this) 
                { 
                    DiscFormat2Data_SinkHelper aSinkHelper = 
                        new DiscFormat2Data_SinkHelper(value); 

                    // Overwritten by Advise before it is read.
                    int nConnectionCookie = -1; 
                    m_ConnectionPoint.Advise(
                        aSinkHelper, out nConnectionCookie); 

                    aSinkHelper.Cookie = nConnectionCookie; 
                    m_aEventSinkHelpers.Add(
                        aSinkHelper.UpdateDelegate, aSinkHelper); 
                } 
            }
            remove
            {
                lock(this) 
                {  
                    DiscFormat2Data_SinkHelper aSinkHelper = 
                        m_aEventSinkHelpers[value] 
                            as DiscFormat2Data_SinkHelper; 

                    if(aSinkHelper != null) 
                    { 
                        // Unadvised with the cookie saved in add, then the entry is removed by the
                        // same delegate key.
                        m_ConnectionPoint.Unadvise(aSinkHelper.Cookie); 
                        m_aEventSinkHelpers.Remove( 
                            aSinkHelper.UpdateDelegate); 
                    } 
                } 
            }
        }

        public void Dispose() 
        { 
            Cleanup(); 
            // Stops the finalizer from running Cleanup again after Dispose.
            GC.SuppressFinalize(this); 
        } 

        ~DiscFormat2Data_EventsProvider() 
        { 
            // Reached only when Dispose was not called, since Dispose suppresses finalization.
            Cleanup(); 
        } 

        private void Cleanup() 
        { 
            lock(this) 
            { 
                try 
                { 
                    foreach(DiscFormat2Data_SinkHelper aSinkHelper in 
                        m_aEventSinkHelpers.Values) 
                    { 
                        // Each remaining subscription is unadvised by its saved cookie before the
                        // table is cleared and the connection point released.
                        m_ConnectionPoint.Unadvise(aSinkHelper.Cookie); 
                    }

                    m_aEventSinkHelpers.Clear(); 
                    Marshal.ReleaseComObject(m_ConnectionPoint); 
                } 
                catch(System.Threading.SynchronizationLockException) 
                { 
                    // Finalization is run on a different thread and 
                    // this object does not support cross-thread access.' 
                    return; 
                } 
            } 
        } 
    } 
}
