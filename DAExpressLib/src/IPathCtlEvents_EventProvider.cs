/*
 * Turns subscriptions to the IPathCtlEvents events into COM connection-point advisories on a
 * control. Each add_ call creates a fresh IPathCtlEvents_SinkHelper that holds only that one
 * handler, advises it and records it in a shared list. Each remove_ call finds the first helper
 * whose matching delegate equals the handler, unadvises it by its cookie and drops it. Init sets
 * the connection point and the list together on the first add, and removing the last helper clears
 * both together. Every add, every remove and the finalizer lock on this object.
 */
namespace DAExpressLib
{
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System;
	using System.Collections;
	using System.Reflection;

	internal sealed partial class IPathCtlEvents_EventProvider : DAExpressLib.IPathCtlEvents_Event, IDisposable
	{
		/// <summary>
		/// Holds the advised helpers for all six events in advise order, one per add call, so a
		/// handler added twice is advised twice and needs two removes.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and null again after the last helper is removed or the
		/// finalizer runs.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Asks the container for the connection point matching this GUID and starts an empty
		/// helper list; it runs only while no connection point is held.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid("D7A7D7C2-D47F-11D0-89D3-00A0C90833E6");
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Advise runs before the helper is stored, so if it throws, the list is left unchanged.
		/// The cookie it returns is kept on the helper because Unadvise needs it later.
		/// </summary>
		public void add_onstop(IPathCtlEvents_onstopEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onstopDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		/// <summary>
		/// Removes at most one subscription: the first helper whose onstop delegate equals the
		/// handler. Delegate equality compares target and method, so a handler built anew from the
		/// same method and object still matches. With no subscribers or no match, nothing happens.
		/// </summary>
		public void remove_onstop(IPathCtlEvents_onstopEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt, so count <= 1 means the list held only this
					// helper and is now empty. With two helpers, count is 2, one is removed, and
					// the connection point stays.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onstopDelegate != null && helper.m_onstopDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Helpers for all six events count here, so the connection point is
							// released only once no subscription of any kind remains.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same steps as add_onstop; only the helper field that receives the handler differs, here
		/// and in each add_ method below.
		/// </summary>
		public void add_onplay(IPathCtlEvents_onplayEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onplayDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		/// <summary>
		/// Same as remove_onstop, but it matches on onplay; helpers made by other add_ methods have
		/// null there and are skipped.
		/// </summary>
		public void remove_onplay(IPathCtlEvents_onplayEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onplayDelegate != null && helper.m_onplayDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		public void add_onpause(IPathCtlEvents_onpauseEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onpauseDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onpause(IPathCtlEvents_onpauseEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onpauseDelegate != null && helper.m_onpauseDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		public void add_onseek(IPathCtlEvents_onseekEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onseekDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onseek(IPathCtlEvents_onseekEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onseekDelegate != null && helper.m_onseekDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		public void add_onplaymarker(IPathCtlEvents_onplaymarkerEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onplaymarkerDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onplaymarker(IPathCtlEvents_onplaymarkerEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onplaymarkerDelegate != null && helper.m_onplaymarkerDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		public void add_onmarker(IPathCtlEvents_onmarkerEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IPathCtlEvents_SinkHelper helper = new IPathCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmarkerDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onmarker(IPathCtlEvents_onmarkerEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IPathCtlEvents_SinkHelper helper = (IPathCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onmarkerDelegate != null && helper.m_onmarkerDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Set once by the constructor and queried only in Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// The cast throws InvalidCastException at construction when the object does not implement
		/// IConnectionPointContainer, before any handler can be added.
		/// </summary>
		public IPathCtlEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		public void Dispose()
		{
			// After the cleanup, SuppressFinalize keeps the garbage collector from running the
			// same finalizer again on this object.
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
