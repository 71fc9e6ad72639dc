/*
 * Declares COM interop types for a desktop capture object and a fade effect object, and connects
 * the fade object's outgoing FireStop and FireNext events to .NET delegates. When a handler is
 * attached to an event on a FadeEffectAX reference, the runtime passes it to the event provider
 * named in the ComEventInterface attribute. That provider finds the COM connection point on first
 * use, creates one sink helper per handler and Advises it. The COM object then calls FireStop or
 * FireNext on every advised sink, and each sink invokes its own delegate. The provider's
 * connection point and sink list are shared by all add, remove and dispose calls, which lock on
 * the provider instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 0108

namespace GrabberLib {
    /// <summary>
    /// Sink object handed to the connection point; it implements the dispatch event interface so
    /// the COM source can call it, and each instance holds one delegate, either FireStop or
    /// FireNext, with the other left null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IFadeEffectAXEvents_SinkHelper : _IFadeEffectAXEvents {
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach this sink.
        /// </summary>
        public int m_dwCookie;
        public _IFadeEffectAXEvents_FireStopEventHandler m_FireStopDelegate;
        public _IFadeEffectAXEvents_FireNextEventHandler m_FireNextDelegate;
        /// <summary>
        /// Every sink is advised on the whole event interface, so a sink made for FireNext also
        /// receives FireStop calls and ignores them here because its FireStop delegate is null.
        /// </summary>
        public void FireStop() {
            if (m_FireStopDelegate != null) {
                m_FireStopDelegate();
            }
        }

        public void FireNext() {
            if (m_FireNextDelegate != null) {
                m_FireNextDelegate();
            }
        }
        /// <summary>
        /// Internal so only the provider creates sinks; it sets the cookie and delegate after
        /// Advise succeeds.
        /// </summary>
        internal _IFadeEffectAXEvents_SinkHelper() {
            m_dwCookie = 0;
            m_FireStopDelegate = null;
            m_FireNextDelegate = null;
        }
    }
    internal sealed class _IFadeEffectAXEvents_EventProvider : _IFadeEffectAXEvents_Event, IDisposable {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// One sink per attached handler, in attach order; null before the first add and again
        /// after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Asks the container for the connection point identified by the GUID built from the byte
        /// table and starts an empty sink list; it is reached only under the lock while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init() {
            Guid tmpGuid = new Guid(new byte[] {0xdf,0x36,0x9c,0xb4,0x66,0xd4,0x76,0x46,0x83,0x2d,0xa6,0x10,0xcd,0xa9,0x87,0xac});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        private void AddFireStop(_IFadeEffectAXEvents_FireStopEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // A new sink is made per handler, so attaching the same delegate twice Advises
                // twice and needs two removals.
                _IFadeEffectAXEvents_SinkHelper eventSinkHelper = new _IFadeEffectAXEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the sink never reaches the list; if it succeeds, an event
                // arriving before the delegate is assigned finds null and is skipped.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_FireStopDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds the first sink whose FireStop delegate equals the handler by Delegate.Equals,
        /// removes it from the list and Unadvises its cookie; an unknown handler, or a call before
        /// any add, changes nothing.
        /// </summary>
        private void RemoveFireStop(_IFadeEffectAXEvents_FireStopEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0;i < cnt;i++) {
                        _IFadeEffectAXEvents_SinkHelper eventSinkHelper = (_IFadeEffectAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSinkHelper.m_FireStopDelegate != null && eventSinkHelper.m_FireStopDelegate.Equals(eventHandler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // cnt is the count before removal, so 1 means the list is now empty:
                            // the connection point is released and both fields reset, so the next
                            // add runs Init again. With two handlers attached, removing one sees
                            // cnt 2 and keeps the connection.
                            if (cnt == 1) {
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only one matching sink is removed per call, and leaving the loop
                            // also avoids reading past the now shorter list.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        private void AddFireNext(_IFadeEffectAXEvents_FireNextEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IFadeEffectAXEvents_SinkHelper eventSinkHelper = new _IFadeEffectAXEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_FireNextDelegate = eventHandler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same rules as RemoveFireStop, matching on the FireNext delegate.
        /// </summary>
        private void RemoveFireNext(_IFadeEffectAXEvents_FireNextEventHandler eventHandler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_aEventSinkHelpers != null) {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0;i < cnt;i++) {
                        _IFadeEffectAXEvents_SinkHelper eventSinkHelper = (_IFadeEffectAXEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSinkHelper.m_FireNextDelegate != null && eventSinkHelper.m_FireNextDelegate.Equals(eventHandler)) {
                            // The sink leaves the list before Unadvise, so if Unadvise throws it
                            // is already forgotten by the provider.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (cnt == 1) {
                                if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The add and remove accessors call the locked methods instead of keeping a delegate
        /// field, so each handler owns its own COM subscription.
        /// </summary>
        public event _IFadeEffectAXEvents_FireStopEventHandler FireStop { add { AddFireStop(value); } remove { RemoveFireStop(value); } }
        public event _IFadeEffectAXEvents_FireNextEventHandler FireNext { add { AddFireNext(value); } remove { RemoveFireNext(value); } }
        /// <summary>
        /// Only casts the object; a non-container throws InvalidCastException here, and the
        /// connection point is not looked up until the first handler is added.
        /// </summary>
        public _IFadeEffectAXEvents_EventProvider(object connectionPointContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }
        /// <summary>
        /// Unadvises every sink still listed and clears both fields, so later adds start over
        /// through Init; with nothing attached it only suppresses finalization.
        /// </summary>
        public void Dispose() {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint != null) {
                    foreach (_IFadeEffectAXEvents_SinkHelper h in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(h.m_dwCookie);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The CoClass attribute lets code write new DesktopCapturer() to create a
    /// DesktopCapturerClass; the GUID is the same as IDesktopCapturer's.
    /// </summary>
    [ComImport, CoClass(typeof(DesktopCapturerClass)), Guid("FE8B5E64-DC80-49ED-BFF5-973D2C2785AA")]
    public interface DesktopCapturer : IDesktopCapturer {}
    /// <summary>
    /// Methods are extern and carried out by the COM object; their DispIds match IDesktopCapturer.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B70E24A9-94B6-43A0-9416-F0F3D2940291"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DesktopCapturerClass : IDesktopCapturer, DesktopCapturer {
        /// <summary>
        /// Each rectangle coordinate is a ushort, so it ranges from 0 to 65535.
        /// </summary>
        [DispId( 1)] public virtual extern void SetRect([In] ushort nLeft, [In] ushort nTop, [In] ushort nWidth, [In] ushort nHeight);
        [DispId( 2)] public virtual extern void GetRect(out ushort nLeft, out ushort nTop, out ushort nWidht, out ushort nHeight);
        [DispId( 3)] public virtual extern void Start();
        [DispId( 4)] public virtual extern void Stop();
    }
    /// <summary>
    /// Combines the method interface with the event interface so calls and event handlers both use
    /// one reference.
    /// </summary>
    [ComImport, CoClass(typeof(FadeEffectAXClass)), Guid("9B893E24-D796-4C93-B5E7-9352DD80C2D4")]
    public interface FadeEffectAX : IFadeEffectAX, _IFadeEffectAXEvents_Event {}
    /// <summary>
    /// ComSourceInterfaces names _IFadeEffectAXEvents as the outgoing interface, in the
    /// null-separated list format the attribute takes.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("C6E969AD-3459-4363-9714-1C323853C8AA"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("GrabberLib._IFadeEffectAXEvents\0\0")]
    public class FadeEffectAXClass : IFadeEffectAX, FadeEffectAX, _IFadeEffectAXEvents_Event {
        /// <summary>
        /// Every time and level argument is a ushort, limited to 0 to 65535; their units are not
        /// set by this declaration.
        /// </summary>
        [DispId( 1)] public virtual extern void AddContent([In, MarshalAs(UnmanagedType.BStr)] string sFName, [In] ushort dwStartTime, [In] ushort dwDuration, [In] ushort dwFadeInTime, [In] ushort dwFadeInLevel, [In] ushort dwFadeOutTime, [In] ushort dwFadeOutLevel);
        /// <summary>
        /// Each getter reads one value of the entry at nIndex.
        /// </summary>
        [DispId( 2)] [return: MarshalAs(UnmanagedType.BStr)] public virtual extern string GetFileName([In] ushort nIndex);
        [DispId( 3)] public virtual extern ushort GetDuration([In] ushort nIndex);
        [DispId( 4)] public virtual extern ushort GetFadeInTime([In] ushort nIndex);
        [DispId( 5)] public virtual extern ushort GetFadeInLevel([In] ushort nIndex);
        [DispId( 6)] public virtual extern ushort GetFadeOutTime([In] ushort nIndex);
        [DispId( 7)] public virtual extern ushort GetFadeOutLevel([In] ushort nIndex);
        [DispId( 8)] public virtual extern ushort GetSize();
        [DispId( 9)] public virtual extern void Play();
        [DispId(10)] public virtual extern void Stop();
        [DispId(11)] public virtual extern void ClearAll();
        [DispId(12)] public virtual extern bool IsPlayed();
        [DispId(13)] public virtual extern bool isStopped();
        /// <summary>
        /// Extern events are served by the runtime through the provider named on
        /// _IFadeEffectAXEvents_Event.
        /// </summary>
        public virtual extern event _IFadeEffectAXEvents_FireStopEventHandler FireStop;
        public virtual extern event _IFadeEffectAXEvents_FireNextEventHandler FireNext;
    }
    /// <summary>
    /// Dispatch-only interface: the COM source calls sinks by DispId 1 and 2, so members are
    /// matched by DispId and not by name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B49C36DF-D466-4676-832D-A610CDA987AC")]
    public interface _IFadeEffectAXEvents {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FireStop();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FireNext();
    }
    /// <summary>
    /// Tells the runtime which provider class implements these events for the source interface.
    /// </summary>
    [ComEventInterface(typeof(_IFadeEffectAXEvents), typeof(_IFadeEffectAXEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IFadeEffectAXEvents_Event {
        event _IFadeEffectAXEvents_FireStopEventHandler FireStop;
        event _IFadeEffectAXEvents_FireNextEventHandler FireNext;
    }
    /// <summary>
    /// Event delegates take no arguments, matching the parameterless FireNext and FireStop sink
    /// methods.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFadeEffectAXEvents_FireNextEventHandler();
    [ComVisible(false)]
    public delegate void _IFadeEffectAXEvents_FireStopEventHandler();
    /// <summary>
    /// Dual interface, callable through both IDispatch and the vtable; DispIds 1 to 4 line up with
    /// DesktopCapturerClass.
    /// </summary>
    [ComImport, Guid("FE8B5E64-DC80-49ED-BFF5-973D2C2785AA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IDesktopCapturer {
        [DispId(1)] void SetRect([In] ushort nLeft, [In] ushort nTop, [In] ushort nWidth, [In] ushort nHeight);
        [DispId(2)] void GetRect(out ushort nLeft, out ushort nTop, out ushort nWidht, out ushort nHeight);
        [DispId(3)] void Start();
        [DispId(4)] void Stop();
    }
    /// <summary>
    /// Dual interface for the fade object; DispIds 1 to 13 line up with FadeEffectAXClass.
    /// </summary>
    [ComImport, Guid("9B893E24-D796-4C93-B5E7-9352DD80C2D4"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IFadeEffectAX {
        [DispId(1)] void AddContent([In, MarshalAs(UnmanagedType.BStr)] string sFName, [In] ushort dwStartTime, [In] ushort dwDuration, [In] ushort dwFadeInTime, [In] ushort dwFadeInLevel, [In] ushort dwFadeOutTime, [In] ushort dwFadeOutLevel);
        [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] string GetFileName([In] ushort nIndex);
        [DispId(3)] ushort GetDuration([In] ushort nIndex);
        [DispId(4)] ushort GetFadeInTime([In] ushort nIndex);
        [DispId(5)] ushort GetFadeInLevel([In] ushort nIndex);
        [DispId(6)] ushort GetFadeOutTime([In] ushort nIndex);
        [DispId(7)] ushort GetFadeOutLevel([In] ushort nIndex);
        [DispId(8)] ushort GetSize();
        [DispId(9)] void Play();
        [DispId(10)] void Stop();
        [DispId(11)] void ClearAll();
        [DispId(12)] bool IsPlayed();
        [DispId(13)] bool isStopped();
    }
}
