// Part of the stand-in for WPS Presentation, the host program: the application's connection point for its events.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace PowerPoint
{
	public partial class Application : IConnectionPointContainer
	{
		private readonly object m_applicationEventsLock = new object();
		private ApplicationEventsConnectionPoint m_applicationEventsPoint;

		void IConnectionPointContainer.EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			// This stub gives null here instead of an enumerator of its connection points.
			ppEnum = null;
		}

		void IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			// For any other interface this stub hands back null without an error, while the COM
			// contract answers CONNECT_E_NOCONNECTION.
			if (riid == typeof(EApplication).GUID)
			{
				lock (m_applicationEventsLock)
				{
					if (m_applicationEventsPoint == null)
					{
						m_applicationEventsPoint = new ApplicationEventsConnectionPoint(this);
					}
					ppCP = m_applicationEventsPoint;
				}
			}
			else
			{
				ppCP = null;
			}
		}

		// Calls every advised sink, in the order they were advised.
		internal void OnWindowSelectionChange(Selection sel)
		{
			foreach (EApplication sink in AdvisedSinks())
			{
				sink.WindowSelectionChange(sel);
			}
		}

		// A copy, in the order the sinks were advised, so a handler may add or remove handlers.
		private List<object> AdvisedSinks()
		{
			ApplicationEventsConnectionPoint point;
			lock (m_applicationEventsLock)
			{
				point = m_applicationEventsPoint;
			}
			return point == null ? new List<object>() : point.Sinks();
		}

		private sealed class ApplicationEventsConnectionPoint : IConnectionPoint
		{
			private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
			private const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
			private readonly Application m_container;
			private readonly SortedDictionary<int, object> m_sinks = new SortedDictionary<int, object>();
			private int m_lastCookie;

			public ApplicationEventsConnectionPoint(Application container)
			{
				m_container = container;
			}

			public List<object> Sinks()
			{
				lock (m_sinks)
				{
					return new List<object>(m_sinks.Values);
				}
			}

			public void GetConnectionInterface(out Guid pIID)
			{
				pIID = typeof(EApplication).GUID;
			}

			public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
			{
				ppCPC = m_container;
			}

			public void Advise(object pUnkSink, out int pdwCookie)
			{
				if (!(pUnkSink is EApplication))
				{
					throw new COMException("The sink does not implement the application events interface.", CONNECT_E_CANNOTCONNECT);
				}
				lock (m_sinks)
				{
					pdwCookie = ++m_lastCookie;
					m_sinks.Add(pdwCookie, pUnkSink);
				}
			}

			public void Unadvise(int dwCookie)
			{
				lock (m_sinks)
				{
					if (!m_sinks.Remove(dwCookie))
					{
						throw new COMException("No sink is advised with this cookie.", CONNECT_E_NOCONNECTION);
					}
				}
			}

			public void EnumConnections(out IEnumConnections ppEnum)
			{
				ppEnum = null;
			}
		}
	}
}
