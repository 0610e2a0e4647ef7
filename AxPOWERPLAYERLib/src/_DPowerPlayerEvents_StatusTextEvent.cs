/*
 * Wraps a single status text string in a public field that the constructor assigns without any
 * checks.
 */
namespace AxPOWERPLAYERLib
{
    public class _DPowerPlayerEvents_StatusTextEvent
    {
        public string lpszStatusText;

        public _DPowerPlayerEvents_StatusTextEvent(string lpszStatusText)
        {
            this.lpszStatusText = lpszStatusText;
        }
    }
}
