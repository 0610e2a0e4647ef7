/*
 * Carries an integer error code and a message string as public, mutable fields, which the
 * constructor assigns as given.
 */
namespace AxPOWERPLAYERLib
{
    public class _DPowerPlayerEvents_OnLoginErrorEvent
    {
        public int lError;
        public string szErrorMsg;

        public _DPowerPlayerEvents_OnLoginErrorEvent(int lError, string szErrorMsg)
        {
            this.lError = lError;
            this.szErrorMsg = szErrorMsg;
        }
    }
}
