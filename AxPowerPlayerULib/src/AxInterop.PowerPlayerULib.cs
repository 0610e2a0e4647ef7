#pragma warning disable 1591

namespace AxPowerPlayerULib
{


    /// <summary>
    /// Carries the single string from a StatusText callback in a public field that the constructor
    /// sets and handlers read directly.
    /// </summary>
    public class _DPowerPlayerUEvents_StatusTextEvent
    {
        public string lpszStatusText;
        public _DPowerPlayerUEvents_StatusTextEvent(string lpszStatusText)
        {
            this.lpszStatusText = lpszStatusText;
        }
    }
    /// <summary>
    /// Keeps the numeric code and the message of a login error together, so one handler call
    /// receives both values.
    /// </summary>
    public class _DPowerPlayerUEvents_OnLoginErrorEvent
    {
        public int lError;
        public string szErrorMsg;
        public _DPowerPlayerUEvents_OnLoginErrorEvent(int lError, string szErrorMsg)
        {
            this.lError = lError;
            this.szErrorMsg = szErrorMsg;
        }
    }
    public class _DPowerPlayerUEvents_OnPlayEvent
    {
        public string szName;
        public string szURL;
        public _DPowerPlayerUEvents_OnPlayEvent(string szName, string szURL)
        {
            this.szName = szName;
            this.szURL = szURL;
        }
    }
    public class _DPowerPlayerUEvents_TrackingPopupMenuEvent
    {
        public int lTracking;
        public _DPowerPlayerUEvents_TrackingPopupMenuEvent(int lTracking)
        {
            this.lTracking = lTracking;
        }
    }
    /// <summary>
    /// Pairs the int and the URL string from an adsURLDS callback in the same order the callback
    /// receives them.
    /// </summary>
    public class _DPowerPlayerUEvents_adsURLDSEvent
    {
        public int lTimeLong;
        public string lpszURL;
        public _DPowerPlayerUEvents_adsURLDSEvent(int lTimeLong, string lpszURL)
        {
            this.lTimeLong = lTimeLong;
            this.lpszURL = lpszURL;
        }
    }
    public class _DPowerPlayerUEvents_OnParserUrlCompEvent
    {
        public short sRate;
        public _DPowerPlayerUEvents_OnParserUrlCompEvent(short sRate)
        {
            this.sRate = sRate;
        }
    }
    /// <summary>
    /// Each handler takes the sender plus one argument class; callbacks without arguments are
    /// raised with plain EventArgs and need no delegate of their own here.
    /// </summary>
    public delegate void _DPowerPlayerUEvents_StatusTextEventHandler(object sender, _DPowerPlayerUEvents_StatusTextEvent e);
    public delegate void _DPowerPlayerUEvents_OnLoginErrorEventHandler(object sender, _DPowerPlayerUEvents_OnLoginErrorEvent e);
    public delegate void _DPowerPlayerUEvents_OnPlayEventHandler(object sender, _DPowerPlayerUEvents_OnPlayEvent e);
    public delegate void _DPowerPlayerUEvents_TrackingPopupMenuEventHandler(object sender, _DPowerPlayerUEvents_TrackingPopupMenuEvent e);
    public delegate void _DPowerPlayerUEvents_adsURLDSEventHandler(object sender, _DPowerPlayerUEvents_adsURLDSEvent e);
    public delegate void _DPowerPlayerUEvents_OnParserUrlCompEventHandler(object sender, _DPowerPlayerUEvents_OnParserUrlCompEvent e);
    //======================================================================================================================================
    // EVENT MULTICASTER CLASS
    //
    //======================================================================================================================================
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPowerPlayerUEventMulticaster : PowerPlayerULib._DPowerPlayerUEvents
    {
        /// <summary>
        /// Set once in the constructor and used by every callback, so all events reach only this
        /// one control; a null parent makes each callback throw NullReferenceException.
        /// </summary>
        private AxPowerPlayerU parent;

        public AxPowerPlayerUEventMulticaster(AxPowerPlayerU parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Argument-free callbacks allocate a new EventArgs on every call instead of reusing one
        /// instance.
        /// </summary>
        public virtual void PlayStop()
        {
            parent.RaiseOnPlayStop(parent, new System.EventArgs());
        }
        public virtual void PlayStart()
        {
            parent.RaiseOnPlayStart(parent, new System.EventArgs());
        }
        public virtual void StatusText(string lpszStatusText)
        {
            parent.RaiseOnStatusText(parent, new _DPowerPlayerUEvents_StatusTextEvent(lpszStatusText));
        }
        public virtual void OnLoginError(int lError, string szErrorMsg)
        {
            parent.RaiseOnOnLoginError(parent, new _DPowerPlayerUEvents_OnLoginErrorEvent(lError, szErrorMsg));
        }
        public virtual void OnPlay(string szName, string szURL)
        {
            parent.RaiseOnOnPlay(parent, new _DPowerPlayerUEvents_OnPlayEvent(szName, szURL));
        }
        public virtual void TopMostChanged()
        {
            parent.RaiseOnTopMostChanged(parent, new System.EventArgs());
        }
        public virtual void TrackingPopupMenu(int lTracking)
        {
            parent.RaiseOnTrackingPopupMenu(parent, new _DPowerPlayerUEvents_TrackingPopupMenuEvent(lTracking));
        }
        public virtual void adsURLDS(int lTimeLong, string lpszURL)
        {
            parent.RaiseOnadsURLDS(parent, new _DPowerPlayerUEvents_adsURLDSEvent(lTimeLong, lpszURL));
        }
        /// <summary>
        /// The short value passes through unchanged, with no range check or conversion before the
        /// event is raised.
        /// </summary>
        public virtual void OnParserUrlComp(short sRate)
        {
            parent.RaiseOnOnParserUrlComp(parent, new _DPowerPlayerUEvents_OnParserUrlCompEvent(sRate));
        }


    }
}
#pragma warning restore 1591
