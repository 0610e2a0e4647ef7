namespace AxPOWERPLAYERLib
{
    /// <summary>
    /// The Windows Forms wrapper of the player control. AxHost creates the control from the CLSID,
    /// AttachInterfaces takes its dispatch interface and CreateSink connects the multicaster,
    /// which raises the control's events here with this wrapper as sender.
    /// </summary>
    [System.ComponentModel.DefaultEvent("PlayStop")]
    [System.ComponentModel.DesignTimeVisible(true)]
    // The older player's type library is not in this project: this CLSID stands in for the
    // control's own.
    [System.Windows.Forms.AxHost.ClsidAttribute("{435d1808-0aac-47ff-9acb-9f4bed481543}")]
    public class AxPowerPlayer : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces succeeds.
        /// </summary>
        private POWERPLAYERLib._DPowerPlayer ocx;
        private AxPowerPlayerEventMulticaster eventMulticaster;
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxPowerPlayer() : base("435d1808-0aac-47ff-9acb-9f4bed481543")
        {
        }

        public event System.EventHandler PlayStop;
        public event System.EventHandler PlayStart;
        public event _DPowerPlayerEvents_StatusTextEventHandler StatusText;
        public event _DPowerPlayerEvents_OnLoginErrorEventHandler OnLoginError;
        public event _DPowerPlayerEvents_OnPlayEventHandler OnPlay;
        public event System.EventHandler TopMostChanged;
        public event _DPowerPlayerEvents_TrackingPopupMenuEventHandler TrackingPopupMenu;
        public event _DPowerPlayerEvents_adsURLDSEventHandler adsURLDS;

        /// <summary>
        /// AxHost calls this to hook up the control's events; a failure is swallowed, and then no
        /// event fires.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxPowerPlayerEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx,
                    eventMulticaster, typeof(POWERPLAYERLib._DPowerPlayerEvents));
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
                ocx = (POWERPLAYERLib._DPowerPlayer)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        internal void RaiseOnPlayStop(object sender, System.EventArgs e)
        {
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

        internal void RaiseOnStatusText(object sender, _DPowerPlayerEvents_StatusTextEvent e)
        {
            if (StatusText != null)
            {
                StatusText(sender, e);
            }
        }

        internal void RaiseOnOnLoginError(object sender, _DPowerPlayerEvents_OnLoginErrorEvent e)
        {
            if (OnLoginError != null)
            {
                OnLoginError(sender, e);
            }
        }

        internal void RaiseOnOnPlay(object sender, _DPowerPlayerEvents_OnPlayEvent e)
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

        internal void RaiseOnTrackingPopupMenu(object sender, _DPowerPlayerEvents_TrackingPopupMenuEvent e)
        {
            if (TrackingPopupMenu != null)
            {
                TrackingPopupMenu(sender, e);
            }
        }

        internal void RaiseOnadsURLDS(object sender, _DPowerPlayerEvents_adsURLDSEvent e)
        {
            if (adsURLDS != null)
            {
                adsURLDS(sender, e);
            }
        }
    }
}
