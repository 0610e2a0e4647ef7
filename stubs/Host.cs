// Stand-in for the host's part: what the runtime and AxHost do on Windows to join the libraries to
// a control, done here against ControlEventSource. The tests and the example both use it.
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public static class Host
    {
        /// <summary>
        /// The runtime's part: it reads [ComEventInterface] off the _Event interface and makes its
        /// provider with the control as container.
        /// </summary>
        public static T Events<T>(object control)
        {
            var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            return (T)Activator.CreateInstance(attribute.EventProvider, control);
        }

        /// <summary>
        /// AxHost's part: its ConnectionPointCookie advises the wrapper's multicaster on the control's
        /// connection point for the event interface.
        /// </summary>
        public static void Advise(ControlEventSource control, Type eventInterface, object multicaster)
        {
            Guid iid = eventInterface.GUID;
            IConnectionPoint point;
            control.FindConnectionPoint(ref iid, out point);
            int cookie;
            point.Advise(multicaster, out cookie);
            // The cookie would hold the connection point until Disconnect; nothing disconnects here.
            Marshal.ReleaseComObject(point);
        }
    }
}
