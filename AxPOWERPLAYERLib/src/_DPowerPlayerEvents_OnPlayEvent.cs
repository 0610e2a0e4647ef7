/*
 * Holds a name and a URL string as public fields that the constructor assigns unchanged; a null
 * passes through.
 */
namespace AxPOWERPLAYERLib
{
    public class _DPowerPlayerEvents_OnPlayEvent
    {
        public string szName;
        public string szURL;

        public _DPowerPlayerEvents_OnPlayEvent(string szName, string szURL)
        {
            this.szName = szName;
            this.szURL = szURL;
        }
    }
}
