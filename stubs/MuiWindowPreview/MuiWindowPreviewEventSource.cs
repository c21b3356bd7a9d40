// STAND-IN: the event source of the native MUI preview ActiveX control
// (CLSID a8e359e7-a955-4df7-862a-d01c0cd9854c), which is a renderer that cannot run here.
// It is not the control: it only plays its connection point for IMuiWindowPreviewEvents
// (FC45C073-F774-48BE-89B1-7E18280C1773), advising sinks and firing each event to every
// advised sink by DispId, the way the control's IDispatch calls reach them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace MuiWindowPreviewStandIn
{
    public class MuiWindowPreviewEventSource : IConnectionPointContainer, IConnectionPoint
    {
        public static readonly Guid EventsIid = new Guid("FC45C073-F774-48BE-89B1-7E18280C1773");
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Dictionary<int, object> sinks = new Dictionary<int, object>();
        private int nextCookie = 1;

        public int SinkCount => sinks.Count;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != EventsIid)
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
                throw new COMException("Unknown cookie " + dwCookie, CONNECT_E_NOCONNECTION);
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = EventsIid;

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

        /// Fires the event with the given DispId to every advised sink; returns the arguments
        /// as the last sink left them (OnKeyPress passes its key by reference).
        public object[] Fire(int dispId, params object[] args)
        {
            foreach (var sink in sinks.Values.ToList())
            {
                var method = sink.GetType().GetInterfaces()
                    .Where(i => i.GUID == EventsIid)
                    .SelectMany(i => i.GetMethods())
                    .First(m => m.GetCustomAttribute<DispIdAttribute>()?.Value == dispId);
                method.Invoke(sink, args);
            }
            return args;
        }
    }
}
