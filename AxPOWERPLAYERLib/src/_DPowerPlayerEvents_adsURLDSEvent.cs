/*
 * Pairs an integer time value with a URL string as public fields; the constructor stores both
 * unchanged, and callers may reassign them later.
 */
namespace AxPOWERPLAYERLib
{
    public class _DPowerPlayerEvents_adsURLDSEvent
    {
        public int lTimeLong;
        public string lpszURL;

        public _DPowerPlayerEvents_adsURLDSEvent(int lTimeLong, string lpszURL)
        {
            this.lTimeLong = lTimeLong;
            this.lpszURL = lpszURL;
        }
    }
}
