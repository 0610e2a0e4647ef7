/*
 * Declares the callback signature: a sender object plus one play argument object.
 */
namespace AxPOWERPLAYERLib
{
    public delegate void _DPowerPlayerEvents_OnPlayEventHandler(object sender, _DPowerPlayerEvents_OnPlayEvent e);
}
