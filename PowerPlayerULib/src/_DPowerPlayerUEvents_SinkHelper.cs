/*
 * Receives the COM event calls for one subscription and forwards each one to the matching delegate
 * when that delegate is set. The provider creates one instance per add_ call, fills in a single
 * delegate field and the cookie returned by Advise, and later uses that cookie to unadvise it.
 */
namespace PowerPlayerULib
{
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM reaches the object only through
    /// the event interface it implements, and FHidden marks the type as hidden in a type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DPowerPlayerUEvents_SinkHelper : _DPowerPlayerUEvents
    {
        /// <summary>
        /// The provider sets only one of these per instance; the others stay null, so events of
        /// those kinds are ignored here.
        /// </summary>
        public _DPowerPlayerUEvents_PlayStopEventHandler m_PlayStopDelegate;
        public _DPowerPlayerUEvents_PlayStartEventHandler m_PlayStartDelegate;
        public _DPowerPlayerUEvents_StatusTextEventHandler m_StatusTextDelegate;
        public _DPowerPlayerUEvents_OnLoginErrorEventHandler m_OnLoginErrorDelegate;
        public _DPowerPlayerUEvents_OnPlayEventHandler m_OnPlayDelegate;
        public _DPowerPlayerUEvents_TopMostChangedEventHandler m_TopMostChangedDelegate;
        public _DPowerPlayerUEvents_TrackingPopupMenuEventHandler m_TrackingPopupMenuDelegate;
        public _DPowerPlayerUEvents_adsURLDSEventHandler m_adsURLDSDelegate;
        public _DPowerPlayerUEvents_OnParserUrlCompEventHandler m_OnParserUrlCompDelegate;
        /// <summary>
        /// The Advise cookie; it stays 0 until the provider stores the value that Advise returned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each event method checks its own delegate for null, so an event of a kind this helper
        /// was not created for does nothing.
        /// </summary>
        public void PlayStop()
        {
            if (this.m_PlayStopDelegate != null)
            {
                this.m_PlayStopDelegate();
            }
        }

        public void PlayStart()
        {
            if (this.m_PlayStartDelegate != null)
            {
                this.m_PlayStartDelegate();
            }
        }

        public void StatusText(string lpszStatusText)
        {
            if (this.m_StatusTextDelegate != null)
            {
                this.m_StatusTextDelegate(lpszStatusText);
            }
        }

        public void OnLoginError(int lError, string szErrorMsg)
        {
            if (this.m_OnLoginErrorDelegate != null)
            {
                this.m_OnLoginErrorDelegate(lError, szErrorMsg);
            }
        }

        public void OnPlay(string szName, string szURL)
        {
            if (this.m_OnPlayDelegate != null)
            {
                this.m_OnPlayDelegate(szName, szURL);
            }
        }

        public void TopMostChanged()
        {
            if (this.m_TopMostChangedDelegate != null)
            {
                this.m_TopMostChangedDelegate();
            }
        }

        public void TrackingPopupMenu(int lTracking)
        {
            if (this.m_TrackingPopupMenuDelegate != null)
            {
                this.m_TrackingPopupMenuDelegate(lTracking);
            }
        }

        public void adsURLDS(int lTimeLong, string lpszURL)
        {
            if (this.m_adsURLDSDelegate != null)
            {
                this.m_adsURLDSDelegate(lTimeLong, lpszURL);
            }
        }

        public void OnParserUrlComp(short sRate)
        {
            if (this.m_OnParserUrlCompDelegate != null)
            {
                this.m_OnParserUrlCompDelegate(sRate);
            }
        }

        /// <summary>
        /// Internal, so helpers are created only inside this assembly, as the provider does. All
        /// fields start empty until the provider fills them.
        /// </summary>
        internal _DPowerPlayerUEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_PlayStopDelegate = null;
            this.m_PlayStartDelegate = null;
            this.m_StatusTextDelegate = null;
            this.m_OnLoginErrorDelegate = null;
            this.m_OnPlayDelegate = null;
            this.m_TopMostChangedDelegate = null;
            this.m_TrackingPopupMenuDelegate = null;
            this.m_adsURLDSDelegate = null;
            this.m_OnParserUrlCompDelegate = null;
        }
    }
}
