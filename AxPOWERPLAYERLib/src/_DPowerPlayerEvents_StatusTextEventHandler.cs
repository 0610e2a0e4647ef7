/*
 * Declares the callback signature: a sender object plus one status-text argument object.
 */
namespace AxPOWERPLAYERLib
{
    public delegate void _DPowerPlayerEvents_StatusTextEventHandler(object sender, _DPowerPlayerEvents_StatusTextEvent e);
}
