/*
 * Declares the callback signature: a sender object plus one tracking argument object.
 */
namespace AxPOWERPLAYERLib
{
    public delegate void _DPowerPlayerEvents_TrackingPopupMenuEventHandler(object sender, _DPowerPlayerEvents_TrackingPopupMenuEvent e);
}
