/*
 * Holds one integer tracking value in a public field that the constructor stores unchanged.
 */
namespace AxPOWERPLAYERLib
{
    public class _DPowerPlayerEvents_TrackingPopupMenuEvent
    {
        public int lTracking;

        public _DPowerPlayerEvents_TrackingPopupMenuEvent(int lTracking)
        {
            this.lTracking = lTracking;
        }
    }
}
