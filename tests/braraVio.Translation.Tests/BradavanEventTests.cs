using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using BRADAVAN;
using Xunit;

namespace braraVio.Translation.Tests
{
    public class BradavanEventTests
    {
        // The VBA host's side: hands out its one connection point and keeps the advised sink.
        private sealed class HostPoint : IConnectionPointContainer, IConnectionPoint
        {
            public Guid Iid;
            public object Sink;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Iid = riid; ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { Sink = pUnkSink; pdwCookie = 7; }
            public void Unadvise(int dwCookie) { Sink = null; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { pIID = Iid; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void HostEventReachesHandlerAndRefArgumentFlowsBack()
        {
            var host = new HostPoint();
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(ApcEvents_Event), typeof(ComEventInterfaceAttribute));
            var events = (ApcEvents_Event)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { host }, null);
            string asked = null;
            events.FindFile += (string fileName, ref string fullPath) => { asked = fileName; fullPath = "/db/" + fileName; };

            string found = "";
            ((ApcEvents)host.Sink).FindFile("Module1.bas", ref found);

            Assert.Equal(typeof(ApcEvents).GUID, host.Iid);
            Assert.Equal("Module1.bas", asked);
            Assert.Equal("/db/Module1.bas", found);
        }
    }
}
