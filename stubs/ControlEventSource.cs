// Stand-in for the event side of an ActiveX control (the list control or a player): the controls
// are Windows binaries that are not in this project, and Mono has no COM. It is the control's
// IConnectionPointContainer, with one connection point for the event interface it is made for,
// handed out as a COM object the way a control's pointer reaches .NET. Called members only; the
// others throw NotImplementedException.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public sealed class ControlEventSource : IConnectionPointContainer
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Type eventInterface;
        private readonly ConnectionPoint point = new ConnectionPoint();

        public ControlEventSource(Type eventInterface)
        {
            this.eventInterface = eventInterface;
        }

        /// <summary>
        /// The sinks advised on the connection point and not yet unadvised.
        /// </summary>
        public int SinkCount
        {
            get { return point.Sinks.Count; }
        }

        /// <summary>
        /// The references that callers hold on the connection point: 0 once each has released it.
        /// </summary>
        public int ConnectionPointReferences
        {
            get { return Marshal.Release(Marshal.GetComInterfaceForObject(point, typeof(IConnectionPoint))); }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != eventInterface.GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            IntPtr unknown = Marshal.GetComInterfaceForObject(point, typeof(IConnectionPoint));
            try
            {
                ppCP = (IConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComConnectionPoint));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Fires an event as the control does: calls that method of the event interface on every
        /// advised sink, in the order they were advised.
        /// </summary>
        public void Fire(string eventName, params object[] args)
        {
            System.Reflection.MethodInfo method = eventInterface.GetMethod(eventName);
            foreach (object sink in new List<object>(point.Sinks.Values))
            {
                method.Invoke(sink, args);
            }
        }

        [ComImport]
        [Guid("6F1A9E0C-2B7D-4C83-9A51-3E0D7B2C4F18")]
        private class ComConnectionPoint
        {
        }

        private sealed class ConnectionPoint : IConnectionPoint
        {
            internal readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
            private int lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!Sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink advised with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
                }
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotImplementedException();
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                throw new NotImplementedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotImplementedException();
            }
        }
    }
}
