/*
 * Bridges a COM object's connection-point events to .NET delegates. The constructor keeps the
 * object as a connection-point container, and the first add_ call looks up the connection point
 * for the _DPowerPlayerUEvents interface and creates the list of sink helpers. Every add_ call
 * advises a fresh _DPowerPlayerUEvents_SinkHelper that holds just that one delegate and its
 * cookie, so the COM side calls each helper separately. Every remove_ call finds the first helper
 * whose matching delegate equals the handler, unadvises it, and tears the connection point down
 * when it was the only helper left. All add_ and remove_ calls lock on the provider instance and
 * share the connection point and the helper list.
 */
namespace PowerPlayerULib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Threading;

    internal sealed partial class _DPowerPlayerUEvents_EventProvider : _DPowerPlayerUEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor; Init calls FindConnectionPoint on it without a null check,
        /// so it must be non-null before any add_ call.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one entry per successful add_ call across all nine event kinds; it is null until
        /// the first add_ and becomes null again after the last remaining helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Each add_ uses that to decide whether to run Init, and remove_
        /// sets it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point for the event interface and starts an empty helper list.
        /// Callers run it only while holding the lock and only when m_ConnectionPoint is null, so a
        /// call after a teardown builds a new connection point and a new list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // The IID of the event interface that the sink helper implements.
            Guid riid = typeof(_DPowerPlayerUEvents).GUID;
            // If the lookup throws, neither field changes, and the exception leaves the calling
            // add_ after its finally block releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one PlayStop handler by advising a new sink helper. Adding the same delegate
        /// twice creates two helpers and two advisements, so it is invoked twice per event.
        /// </summary>
        public void add_PlayStop(_DPowerPlayerUEvents_PlayStopEventHandler handler)
        {
            // Locks on the provider itself, which is the same monitor every add_ and remove_ uses,
            // so Init, the list and the connection point are never changed by two threads at once.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each helper carries only one delegate, so a later removal can unadvise exactly
                // this subscription by its cookie.
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the helper is never added to the list and no cookie is stored.
                // When Init ran just before, the connection point stays set with an empty list.
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                // The delegate is stored after Advise, so an event arriving in between reaches a
                // helper whose field is still null, and the helper's null check skips it.
                pUnkSink.m_PlayStopDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose PlayStop delegate equals handler. A handler that was
        /// never added, or any call made before the first add_, leaves everything unchanged.
        /// </summary>
        public void remove_PlayStop(_DPowerPlayerUEvents_PlayStopEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before the removal, so count <= 1 below means the helper just
                    // removed was the only one in the list, whatever event kind it served.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The null check skips helpers created for other event kinds, because
                            // each helper holds only its own delegate field.
                            if ((helper.m_PlayStopDelegate != null) && helper.m_PlayStopDelegate.Equals(handler))
                            {
                                // For example, take a PlayStop helper at index 0 and a StatusText
                                // helper at index 1. Removing the PlayStop handler gives count 2
                                // and a match at index 0; the helper is unadvised and the
                                // connection point is kept because 2 is above 1. Removing
                                // StatusText afterwards gives count 1 and triggers the teardown.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie that Advise returned for this helper,
                                // which ends COM calls into it.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // With no helpers left, the connection point is released and
                                    // both fields are reset to null, so the next add_ runs Init
                                    // again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed, so a handler added twice needs
                                // two remove_ calls.
                                break;
                            }
                            index++;
                            // Ends the search after every helper present at entry has been checked
                            // without a match.
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_PlayStop, storing the handler in the PlayStart field of its own
        /// helper.
        /// </summary>
        public void add_PlayStart(_DPowerPlayerUEvents_PlayStartEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_PlayStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_PlayStop, matching on the PlayStart field.
        /// </summary>
        public void remove_PlayStart(_DPowerPlayerUEvents_PlayStartEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_PlayStartDelegate != null) && helper.m_PlayStartDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count includes helpers of every kind, so the connection point
                                // survives while any other event still has a subscriber.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a new helper whose only delegate is the StatusText handler; the helper later
        /// passes the status string from the COM side to it.
        /// </summary>
        public void add_StatusText(_DPowerPlayerUEvents_StatusTextEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_StatusTextDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose StatusText delegate equals handler, and releases the
        /// connection point if that was the last helper.
        /// </summary>
        public void remove_StatusText(_DPowerPlayerUEvents_StatusTextEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_StatusTextDelegate != null) && helper.m_StatusTextDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same as the other add_ methods, with the handler kept in the OnLoginError field.
        /// </summary>
        public void add_OnLoginError(_DPowerPlayerUEvents_OnLoginErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_OnLoginErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the OnLoginError field; helpers for other events are passed over because that
        /// field is null in them.
        /// </summary>
        public void remove_OnLoginError(_DPowerPlayerUEvents_OnLoginErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnLoginErrorDelegate != null) && helper.m_OnLoginErrorDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a fresh helper for an OnPlay handler; the helper later forwards the name and URL
        /// strings to it.
        /// </summary>
        public void add_OnPlay(_DPowerPlayerUEvents_OnPlayEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_OnPlayDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnPlay subscription by its cookie, with the same last-helper teardown as the
        /// other remove_ methods.
        /// </summary>
        public void remove_OnPlay(_DPowerPlayerUEvents_OnPlayEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnPlayDelegate != null) && helper.m_OnPlayDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same add pattern for TopMostChanged, with one helper and one advisement per call.
        /// </summary>
        public void add_TopMostChanged(_DPowerPlayerUEvents_TopMostChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_TopMostChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same removal pattern, keyed on the TopMostChanged field.
        /// </summary>
        public void remove_TopMostChanged(_DPowerPlayerUEvents_TopMostChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_TopMostChangedDelegate != null) && helper.m_TopMostChangedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a TrackingPopupMenu handler through its own helper and cookie.
        /// </summary>
        public void add_TrackingPopupMenu(_DPowerPlayerUEvents_TrackingPopupMenuEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_TrackingPopupMenuDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal for TrackingPopupMenu; when the list is null it returns at once.
        /// </summary>
        public void remove_TrackingPopupMenu(_DPowerPlayerUEvents_TrackingPopupMenuEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_TrackingPopupMenuDelegate != null) && helper.m_TrackingPopupMenuDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an adsURLDS handler, which the helper later calls with an int and a string.
        /// </summary>
        public void add_adsURLDS(_DPowerPlayerUEvents_adsURLDSEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_adsURLDSDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal for adsURLDS, following the same first-match and teardown rules.
        /// </summary>
        public void remove_adsURLDS(_DPowerPlayerUEvents_adsURLDSEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_adsURLDSDelegate != null) && helper.m_adsURLDSDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an OnParserUrlComp handler, which receives a short from the helper.
        /// </summary>
        public void add_OnParserUrlComp(_DPowerPlayerUEvents_OnParserUrlCompEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DPowerPlayerUEvents_SinkHelper pUnkSink = new _DPowerPlayerUEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                pUnkSink.m_dwCookie = pdwCookie;
                pUnkSink.m_OnParserUrlCompDelegate = handler;
                this.m_aEventSinkHelpers.Add(pUnkSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal for OnParserUrlComp. Once the last helper of any kind is gone, the provider
        /// returns to its unconnected state.
        /// </summary>
        public void remove_OnParserUrlComp(_DPowerPlayerUEvents_OnParserUrlCompEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DPowerPlayerUEvents_SinkHelper helper = (_DPowerPlayerUEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnParserUrlCompDelegate != null) && helper.m_OnParserUrlCompDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException if the object does not
        /// implement IConnectionPointContainer, and nothing is connected until the first add_ call.
        /// </summary>
        public _DPowerPlayerUEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Calls the Finalize method declared on object through reflection on this instance,
            // then stops the runtime from finalizing it later. It does not touch the helper list
            // or the connection point.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
