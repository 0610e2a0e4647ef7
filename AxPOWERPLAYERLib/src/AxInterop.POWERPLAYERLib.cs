namespace AxPOWERPLAYERLib {
    
    
    /// <summary>
    ///_DPowerPlayerEvents
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPowerPlayerEventMulticaster : POWERPLAYERLib._DPowerPlayerEvents {
        
        /// <summary>
        /// Every event is raised with this parent as sender, so handlers receive the control
        /// wrapper rather than this sink.
        /// </summary>
        private AxPowerPlayer parent;
        
        /// <summary>
        /// The parent is stored without a null check; a null parent only shows up as a
        /// NullReferenceException when the player raises its first event.
        /// </summary>
        public AxPowerPlayerEventMulticaster(AxPowerPlayer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Each callback copies the player's arguments unchanged into an event object and forwards
        /// it, returning only after the parent's handlers finish.
        /// </summary>
        public virtual void PlayStop() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnPlayStop(this.parent, e);
        }
        
        public virtual void PlayStart() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnPlayStart(this.parent, e);
        }
        
        public virtual void StatusText(string lpszStatusText) {
            _DPowerPlayerEvents_StatusTextEvent e = new _DPowerPlayerEvents_StatusTextEvent(lpszStatusText);
            this.parent.RaiseOnStatusText(this.parent, e);
        }
        
        public virtual void OnLoginError(int lError, string szErrorMsg) {
            _DPowerPlayerEvents_OnLoginErrorEvent e = new _DPowerPlayerEvents_OnLoginErrorEvent(lError, szErrorMsg);
            this.parent.RaiseOnOnLoginError(this.parent, e);
        }
        
        public virtual void OnPlay(string szName, string szURL) {
            _DPowerPlayerEvents_OnPlayEvent e = new _DPowerPlayerEvents_OnPlayEvent(szName, szURL);
            this.parent.RaiseOnOnPlay(this.parent, e);
        }
        
        public virtual void TopMostChanged() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnTopMostChanged(this.parent, e);
        }
        
        public virtual void TrackingPopupMenu(int lTracking) {
            _DPowerPlayerEvents_TrackingPopupMenuEvent e = new _DPowerPlayerEvents_TrackingPopupMenuEvent(lTracking);
            this.parent.RaiseOnTrackingPopupMenu(this.parent, e);
        }
        
        public virtual void adsURLDS(int lTimeLong, string lpszURL) {
            _DPowerPlayerEvents_adsURLDSEvent e = new _DPowerPlayerEvents_adsURLDSEvent(lTimeLong, lpszURL);
            this.parent.RaiseOnadsURLDS(this.parent, e);
        }
    }
}
