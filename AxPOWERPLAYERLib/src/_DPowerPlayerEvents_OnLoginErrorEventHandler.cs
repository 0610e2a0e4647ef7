/*
 * Declares the callback signature: a sender object plus one login-error argument object.
 */
namespace AxPOWERPLAYERLib
{
    public delegate void _DPowerPlayerEvents_OnLoginErrorEventHandler(object sender, _DPowerPlayerEvents_OnLoginErrorEvent e);
}
