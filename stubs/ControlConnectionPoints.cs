// Stand-in for a DirectAnimation control's connection points. There is no COM on these machines,
// so this plain managed object plays the control's part: it offers one connection point, for the
// event interface it is made with, keeps the sinks advised on it, and fires events to them.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class ControlConnectionPoints : IConnectionPointContainer, IConnectionPoint
    {
        // CONNECT_E_NOCONNECTION, what a control answers for an interface it does not source.
        private const int NoConnection = unchecked((int)0x80040200);

        private readonly Type eventInterface;
        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int lastCookie;

        public ControlConnectionPoints(Type eventInterface)
        {
            this.eventInterface = eventInterface;
        }

        /// <summary>
        /// How many sinks are advised now.
        /// </summary>
        public int Advised
        {
            get { lock (sinks) return sinks.Count; }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != eventInterface.GUID)
            {
                throw new COMException("The control has no connection point for " + riid, NoConnection);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                {
                    throw new COMException("No sink is advised with cookie " + dwCookie, NoConnection);
                }
            }
        }

        /// <summary>
        /// The control firing an event: calls the event interface's method on every sink advised now.
        /// </summary>
        public void Fire(string method, params object[] args)
        {
            List<object> advised;
            lock (sinks) advised = new List<object>(sinks.Values);
            foreach (object sink in advised)
            {
                eventInterface.GetMethod(method).Invoke(sink, args);
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = eventInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
