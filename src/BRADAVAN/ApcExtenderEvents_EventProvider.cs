/*
 * Holds the COM connection-point container of the wrapped object. Init looks up the connection
 * point named by the GUID bytes and starts an empty sink list. Dispose runs Finalize through
 * reflection and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BRADAVAN
{
	sealed partial class ApcExtenderEvents_EventProvider : ApcExtenderEvents_Event, System.IDisposable
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint tmp;
			Guid g;
			// This is the same kind of lookup as in the other provider, but these bytes name a
			// different outgoing interface.
			Byte[] bytes = new Byte[] { 0x5d, 0x8d, 0xb3, 0xea, 0xdc, 0x26, 0xd2, 0x11, 0x98, 0xc0, 0x00, 0x10, 0x4b, 0x24, 0x17, 0x0b };
			tmp = null;
			g = new Guid(bytes);
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = (IConnectionPoint) tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public ApcExtenderEvents_EventProvider(object ConnectionPointContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer) ConnectionPointContainer;
		}
		public void Dispose()
		{
			typeof(ApcExtenderEvents_EventProvider).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
