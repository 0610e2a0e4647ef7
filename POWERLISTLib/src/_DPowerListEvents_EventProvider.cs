/*
 * Connects .NET event handlers to a COM control's connection point. The constructor stores the
 * object passed in as a connection point container. The first handler added, for any of the five
 * events, makes Init find the connection point for the `_DPowerListEvents` source interface. Each
 * add creates its own sink helper holding one delegate and the cookie from `Advise`, and puts it
 * in a list shared by all five events. Each remove unadvises the first helper that matches, and
 * when the list's last helper goes it releases the connection point so the next add reconnects.
 * Every accessor locks on the instance, because they all share the list and the connection point.
 */
namespace POWERLISTLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DPowerListEvents_EventProvider : _DPowerListEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never reset; it is only used to look up the connection
        /// point again after a release.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per subscription across all five events, each a sink helper with one non-null
        /// delegate. It is null before the first add and after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected, and each add accessor tests this to decide whether to call
        /// Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add accessors, under the lock, while no connection point is held.
        /// It looks up the connection point and starts an empty helper list, so the list and the
        /// connection point are created and cleared together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // The IID of the source interface the control fires.
            Guid uuid = typeof(_DPowerListEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// A separate `Advise` is made for each handler added, so adding the same delegate twice
        /// registers two sinks, and one remove drops only the first of them.
        /// </summary>
        public event _DPowerListEvents_OnPlayEventHandler OnPlay
        {
            add
            {
                // Locking on `this` serializes all ten accessors. Without it, two first
                // subscribers could both run Init and one connection point would be lost.
                Monitor.Enter(this);
                try
                {
                    // True on the first subscription and again after the last removal has released
                    // the connection point.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _DPowerListEvents_SinkHelper helper = new _DPowerListEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie returned by `Advise` identifies this sink; `Unadvise` needs it
                    // later to cancel exactly this registration.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Only the OnPlay field is set, so removes for the other events pass over this
                    // helper because their delegate field is null.
                    helper.m_OnPlayDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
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
                    // A remove made before any add, or after everything was removed, finds a null
                    // list and does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // `count` is read before `RemoveAt` shrinks the list, but the loop breaks
                        // right after removing, so the stale bound is never used to index.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // `Equals` on delegates matches the same target and method, so a new
                            // delegate built from the same method and object still finds its
                            // helper.
                            if ((helper.m_OnPlayDelegate != null) && helper.m_OnPlayDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // `count` is the list size before this removal and covers helpers
                                // of all five events. For example, with one OnPlay and one OnClick
                                // handler, `count` is 2, so the connection stays. Only when
                                // `count` was 1, and the list is now empty, is the connection
                                // point released.
                                if (count == 1)
                                {
                                    // Releases the runtime's reference to the COM connection
                                    // point. It is then nulled, so the next add goes through Init
                                    // again instead of using the released object.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
        /// Same subscription pattern as OnPlay, but the helper carries its delegate in
        /// `m_OnClickDelegate`.
        /// </summary>
        public event _DPowerListEvents_OnClickEventHandler OnClick
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _DPowerListEvents_SinkHelper helper = new _DPowerListEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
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
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Only helpers made by OnClick's add accessor have this field set, so
                            // the same delegate registered for another event is not removed here.
                            if ((helper.m_OnClickDelegate != null) && helper.m_OnClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The release depends on the shared list size, not on OnClick's
                                // own subscribers, so removing the last OnClick handler keeps the
                                // connection while other events still have handlers.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
        /// Same subscription pattern, with the delegate kept in `m_TrackingPopupMenuDelegate`.
        /// </summary>
        public event _DPowerListEvents_TrackingPopupMenuEventHandler TrackingPopupMenu
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _DPowerListEvents_SinkHelper helper = new _DPowerListEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_TrackingPopupMenuDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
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
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            // Helpers for other events have a null field here and are skipped by
                            // the first half of the test.
                            if ((helper.m_TrackingPopupMenuDelegate != null) && helper.m_TrackingPopupMenuDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
        /// Same subscription pattern, with the delegate kept in `m_Go2ChatDelegate`.
        /// </summary>
        public event _DPowerListEvents_Go2ChatEventHandler Go2Chat
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _DPowerListEvents_SinkHelper helper = new _DPowerListEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_Go2ChatDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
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
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_Go2ChatDelegate != null) && helper.m_Go2ChatDelegate.Equals(value))
                            {
                                // The helper leaves the list before `Unadvise` is called. If
                                // `Unadvise` throws, the exception leaves through the `finally`,
                                // the lock is still released, and the entry is already gone.
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
        /// Same subscription pattern, with the delegate kept in `m_OnClick2Delegate`.
        /// </summary>
        public event _DPowerListEvents_OnClick2EventHandler OnClick2
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    _DPowerListEvents_SinkHelper helper = new _DPowerListEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnClick2Delegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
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
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _DPowerListEvents_SinkHelper helper = (_DPowerListEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnClick2Delegate != null) && helper.m_OnClick2Delegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // As in the other remove accessors, reaching zero helpers across
                                // all events is what frees the connection point.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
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
        /// The cast throws `InvalidCastException` if the object is not a connection point
        /// container. No COM call is made until the first handler is added.
        /// </summary>
        public _DPowerListEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// `Finalize` is called through reflection because C# code cannot call it directly. The
        /// reflected call dispatches virtually, so any `Finalize` override on this type runs now.
        /// `SuppressFinalize` then keeps the garbage collector from running it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
