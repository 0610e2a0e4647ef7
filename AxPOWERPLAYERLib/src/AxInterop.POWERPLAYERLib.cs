/*
 * Relays COM events from the player into .NET: the component calls these _DPowerPlayerEvents
 * methods, and each one forwards its arguments to the matching Raise method on the owning
 * AxPowerPlayer, which fires the .NET event.
 */
namespace AxPOWERPLAYERLib {
    
    
    /// <summary>
    ///_DPowerPlayerEvents
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPowerPlayerEventMulticaster : POWERPLAYERLib._DPowerPlayerEvents {
        
        /// <summary>
        /// Owning control; every callback raises its event here and also passes it as the sender,
        /// so handlers see the control rather than this relay object.
        /// </summary>
        private AxPowerPlayer parent;
        
        public AxPowerPlayerEventMulticaster(AxPowerPlayer parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Callbacks without arguments create a new EventArgs on each call.
        /// </summary>
        public virtual void PlayStop() {
            this.parent.RaiseOnPlayStop(this.parent, new System.EventArgs());
        }
        
        public virtual void PlayStart() {
            this.parent.RaiseOnPlayStart(this.parent, new System.EventArgs());
        }
        
        public virtual void StatusText(string lpszStatusText) {
            this.parent.RaiseOnStatusText(this.parent, new _DPowerPlayerEvents_StatusTextEvent(lpszStatusText));
        }
        
        /// <summary>
        /// Callbacks with arguments wrap them into their own event-args type, in the order they
        /// arrive.
        /// </summary>
        public virtual void OnLoginError(int lError, string szErrorMsg) {
            this.parent.RaiseOnOnLoginError(this.parent, new _DPowerPlayerEvents_OnLoginErrorEvent(lError, szErrorMsg));
        }
        
        public virtual void OnPlay(string szName, string szURL) {
            this.parent.RaiseOnOnPlay(this.parent, new _DPowerPlayerEvents_OnPlayEvent(szName, szURL));
        }
        
        public virtual void TopMostChanged() {
            this.parent.RaiseOnTopMostChanged(this.parent, new System.EventArgs());
        }
        
        public virtual void TrackingPopupMenu(int lTracking) {
            this.parent.RaiseOnTrackingPopupMenu(this.parent, new _DPowerPlayerEvents_TrackingPopupMenuEvent(lTracking));
        }
        
        /// <summary>
        /// Both values go into the event object unchanged, with no conversion here.
        /// </summary>
        public virtual void adsURLDS(int lTimeLong, string lpszURL) {
            this.parent.RaiseOnadsURLDS(this.parent, new _DPowerPlayerEvents_adsURLDSEvent(lTimeLong, lpszURL));
        }
    }
}
