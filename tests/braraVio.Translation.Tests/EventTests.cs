/*
 * Checks that the COM event providers named by [ComEventInterface] on the _Event interfaces link
 * handlers to an event source. Adding a handler makes the provider ask the source for a connection
 * point and advise a sink; a call on that sink reaches the handler, and out and ref values set
 * there flow back to the caller. SourcePoint plays the source with one connection point, so a test
 * can read which interface was asked for and call the sink directly.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using BRADAVAN;
using OrgDbServer31;
using Xunit;

namespace braraVio.Translation.Tests
{
    public class EventTests
    {
        // The event source's side: hands out its one connection point and keeps the advised sink.
        private sealed class SourcePoint : IConnectionPointContainer, IConnectionPoint
        {
            public Guid Iid;
            public object Sink;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Iid = riid; ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { Sink = pUnkSink; pdwCookie = 3; }
            public void Unadvise(int dwCookie) { Sink = null; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { pIID = Iid; }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        // Creates the provider that the [ComEventInterface] attribute of the _Event interface names.
        private static T CreateProvider<T>(SourcePoint source)
        {
            // NonPublic is included so that a provider constructor that is not public still binds;
            // the source is passed as the connection point container.
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
            return (T)Activator.CreateInstance(attribute.EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { source }, null);
        }

        [Fact]
        public void ServerEventReachesHandlerAndOutArgumentFlowsBack()
        {
            var server = new SourcePoint();
            var events = CreateProvider<DatabaseEventsDisp_Event>(server);
            OrgDbProgressEnum step = OrgDbProgressEnum.ORGDB_PROGRESS_FIRST;
            double share = 0;
            // Adding the handler makes the provider advise its sink on the source; the handler
            // sets abort to true.
            events.Progress += (OrgDbProgressEnum id, double progress, DateTime remaining, object target, out bool abort) => { step = id; share = progress; abort = true; };

            bool aborted;
            ((DatabaseEventsDisp)server.Sink).Progress(OrgDbProgressEnum.ORGDB_PROGRESS_COMPACTING, 0.25, DateTime.MinValue, null, out aborted);

            // The provider must have asked for the connection point of DatabaseEventsDisp.
            Assert.Equal(typeof(DatabaseEventsDisp).GUID, server.Iid);
            Assert.Equal(OrgDbProgressEnum.ORGDB_PROGRESS_COMPACTING, step);
            Assert.Equal(0.25, share);
            // The abort value set in the handler reaches the caller's out argument.
            Assert.True(aborted);
        }

        [Fact]
        public void HostEventReachesHandlerAndRefArgumentFlowsBack()
        {
            var host = new SourcePoint();
            var events = CreateProvider<ApcEvents_Event>(host);
            string asked = null;
            // The handler writes the ref argument, which the sink must pass back to the caller.
            events.FindFile += (string fileName, ref string fullPath) => { asked = fileName; fullPath = "/db/" + fileName; };

            string found = "";
            ((ApcEvents)host.Sink).FindFile("Module1.bas", ref found);

            Assert.Equal(typeof(ApcEvents).GUID, host.Iid);
            Assert.Equal("Module1.bas", asked);
            // "/db/" + "Module1.bas" written by the handler is the value the caller gets back.
            Assert.Equal("/db/Module1.bas", found);
        }
    }
}
