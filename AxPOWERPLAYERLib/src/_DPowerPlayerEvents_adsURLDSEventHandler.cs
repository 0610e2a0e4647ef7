/*
 * Declares the callback signature: a sender object plus one time-and-URL argument object.
 */
namespace AxPOWERPLAYERLib
{
    public delegate void _DPowerPlayerEvents_adsURLDSEventHandler(object sender, _DPowerPlayerEvents_adsURLDSEvent e);
}
