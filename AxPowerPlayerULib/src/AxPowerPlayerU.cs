/*
 * Wraps the player control for Windows Forms and turns its COM events into .NET events.
 * AttachInterfaces stores the control's dispatch interface in ocx, and CreateSink needs that
 * value, because it advises a new multicaster on ocx's connection point for _DPowerPlayerUEvents.
 * DetachSink later disconnects through the cookie that CreateSink kept. Each COM event reaches the
 * multicaster, which calls the matching RaiseOn method here, and that method invokes whatever
 * handlers are attached at that moment. All three hooks swallow every exception, so a failure
 * leaves the wrapper without its control or its events instead of throwing.
 */
namespace AxPowerPlayerULib
{
    /// <summary>
    /// The Windows Forms wrapper of the player control. AxHost creates the control from the CLSID,
    /// AttachInterfaces takes its dispatch interface and CreateSink connects the multicaster,
    /// which raises the control's events here with this wrapper as sender.
    /// </summary>
    [System.ComponentModel.DefaultEvent("PlayStop")]
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{5ec7c511-cd0f-42e6-830c-1bd9882f3458}")]
    public class AxPowerPlayerU : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds.
        /// </summary>
        private PowerPlayerULib._DPowerPlayerU ocx;
        private AxPowerPlayerUEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only when CreateSink's advise succeeds. If it is still null, DetachSink's call on it
        /// throws NullReferenceException, which the catch there swallows.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxPowerPlayerU() : base("5ec7c511-cd0f-42e6-830c-1bd9882f3458")
        {
        }

        public event System.EventHandler PlayStop;
        public event System.EventHandler PlayStart;
        public event _DPowerPlayerUEvents_StatusTextEventHandler StatusText;
        public event _DPowerPlayerUEvents_OnLoginErrorEventHandler OnLoginError;
        public event _DPowerPlayerUEvents_OnPlayEventHandler OnPlay;
        public event System.EventHandler TopMostChanged;
        public event _DPowerPlayerUEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;
        public event _DPowerPlayerUEvents_adsURLDSEventHandler adsURLDS;
        /// <summary>
        /// This is the one event beyond the eight that the older AxPowerPlayer wrapper declares. It
        /// is raised through RaiseOnOnParserUrlComp in the same way as the others.
        /// </summary>
        public event _DPowerPlayerUEvents_OnParserUrlCompEventHandler OnParserUrlComp;

        /// <summary>
        /// AxHost calls this to hook up the control's events; a failure is swallowed, and then no
        /// event fires.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxPowerPlayerUEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx,
                    eventMulticaster, typeof(PowerPlayerULib._DPowerPlayerUEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // The cast asks the control for _DPowerPlayerU. If the control does not supply it,
                // the exception is swallowed and ocx stays null.
                ocx = (PowerPlayerULib._DPowerPlayerU)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        internal void RaiseOnPlayStop(object sender, System.EventArgs e)
        {
            // A null field means no handler is attached, and the control's event is then dropped
            // without any call. Every RaiseOn method below follows this same rule.
            if (PlayStop != null)
            {
                PlayStop(sender, e);
            }
        }

        internal void RaiseOnPlayStart(object sender, System.EventArgs e)
        {
            if (PlayStart != null)
            {
                PlayStart(sender, e);
            }
        }

        internal void RaiseOnStatusText(object sender, _DPowerPlayerUEvents_StatusTextEvent e)
        {
            if (StatusText != null)
            {
                StatusText(sender, e);
            }
        }

        internal void RaiseOnOnLoginError(object sender, _DPowerPlayerUEvents_OnLoginErrorEvent e)
        {
            if (OnLoginError != null)
            {
                OnLoginError(sender, e);
            }
        }

        internal void RaiseOnOnPlay(object sender, _DPowerPlayerUEvents_OnPlayEvent e)
        {
            if (OnPlay != null)
            {
                OnPlay(sender, e);
            }
        }

        internal void RaiseOnTopMostChanged(object sender, System.EventArgs e)
        {
            if (TopMostChanged != null)
            {
                TopMostChanged(sender, e);
            }
        }

        internal void RaiseOnTrackingPopupMenu(object sender, _DPowerPlayerUEvents_TrackingPopupMenuEvent e)
        {
            if (TrackingPopupMenu != null)
            {
                TrackingPopupMenu(sender, e);
            }
        }

        internal void RaiseOnadsURLDS(object sender, _DPowerPlayerUEvents_adsURLDSEvent e)
        {
            if (adsURLDS != null)
            {
                adsURLDS(sender, e);
            }
        }

        internal void RaiseOnOnParserUrlComp(object sender, _DPowerPlayerUEvents_OnParserUrlCompEvent e)
        {
            if (OnParserUrlComp != null)
            {
                // The handler gets the sender and the event object exactly as the multicaster
                // passed them; nothing here copies or checks their fields.
                OnParserUrlComp(sender, e);
            }
        }
    }
}
