/*
 * Lets managed code subscribe delegates to a COM object's mouse and click events by turning each
 * add into a COM connection-point subscription and each remove into its cancellation. The
 * constructor stores the object as an IConnectionPointContainer, and the first add calls Init to
 * find the connection point for the event interface and create the helper list. Every add creates
 * its own sink helper, advises it and records the returned cookie. Every remove unadvises the
 * first helper holding an equal delegate, and releases the connection point once no helpers
 * remain, so the next add starts over. All adds and removes lock on the provider instance.
 */
namespace DAExpressLib
{
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System;
	using System.Collections;
	using System.Reflection;

	internal sealed partial class ISGrfxCtlEvents_EventProvider : DAExpressLib.ISGrfxCtlEvents_Event, IDisposable
	{
		/// <summary>
		/// Holds one sink helper per subscribed delegate, in add order, shared by every event kind.
		/// It is null before the first add and again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value here means Init has not run or everything was released, and the add methods
		/// test it to decide whether to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Needs m_ConnectionPointContainer from the constructor and replaces both fields, so it is
		/// only reached while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid("369303C1-D7AC-11D0-89D5-00A0C90833E6");
			// FindConnectionPoint takes the interface ID by ref. It throws if the container lacks
			// this interface, and then neither field is assigned.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Each add gets its own helper and cookie, so adding the same delegate twice advises two
		/// separate sinks.
		/// </summary>
		public void add_onmousemove(ISGrfxCtlEvents_onmousemoveEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				// Advise registers the helper with the COM object and returns the cookie that
				// Unadvise needs later. If it throws, the helper is never added to the list.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmousemoveDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		/// <summary>
		/// Removes at most one subscription per call: the first in add order whose delegate equals
		/// info. A delegate that was never added, or a null info, changes nothing.
		/// </summary>
		public void remove_onmousemove(ISGrfxCtlEvents_onmousemoveEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is read before RemoveAt, so it still includes the helper being
					// removed. The loop stays in range because it breaks right after the removal.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Helpers for other events hold null in this field, because each add sets
						// only one delegate field, so they are skipped.
						if (helper.m_onmousemoveDelegate != null && helper.m_onmousemoveDelegate.Equals(info))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The helper leaves the list before Unadvise is called, so if Unadvise
							// throws, the list no longer holds it.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// A count of 1 or less means the helper just removed was the last one
							// of any event kind. For example, with two subscriptions the first
							// remove sees count 2 and keeps the connection point, and the second
							// sees count 1 and releases it, so the next add runs Init again.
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
		/// Follows the same pattern as the mouse-move pair but stores the delegate in the
		/// mouse-over field, using the same list and connection point.
		/// </summary>
		public void add_onmouseover(ISGrfxCtlEvents_onmouseoverEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmouseoverDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onmouseover(ISGrfxCtlEvents_onmouseoverEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onmouseoverDelegate != null && helper.m_onmouseoverDelegate.Equals(info))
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
		
		public void add_onmouseout(ISGrfxCtlEvents_onmouseoutEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmouseoutDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onmouseout(ISGrfxCtlEvents_onmouseoutEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onmouseoutDelegate != null && helper.m_onmouseoutDelegate.Equals(info))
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
		
		public void add_onmousedown(ISGrfxCtlEvents_onmousedownEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmousedownDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onmousedown(ISGrfxCtlEvents_onmousedownEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onmousedownDelegate != null && helper.m_onmousedownDelegate.Equals(info))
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
		
		public void add_onmouseup(ISGrfxCtlEvents_onmouseupEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onmouseupDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onmouseup(ISGrfxCtlEvents_onmouseupEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onmouseupDelegate != null && helper.m_onmouseupDelegate.Equals(info))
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
		
		public void add_ondblclick(ISGrfxCtlEvents_ondblclickEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ondblclickDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_ondblclick(ISGrfxCtlEvents_ondblclickEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_ondblclickDelegate != null && helper.m_ondblclickDelegate.Equals(info))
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
		/// Click helpers count toward the shared total, like every other kind, when a remove
		/// decides whether to release the connection point.
		/// </summary>
		public void add_onclick(ISGrfxCtlEvents_onclickEventHandler info)
		{
			lock(this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISGrfxCtlEvents_SinkHelper helper = new ISGrfxCtlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_onclickDelegate = info;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		public void remove_onclick(ISGrfxCtlEvents_onclickEventHandler info)
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ISGrfxCtlEvents_SinkHelper helper = (ISGrfxCtlEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (helper.m_onclickDelegate != null && helper.m_onclickDelegate.Equals(info))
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
		/// Set only by the constructor, and Init depends on it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// The cast throws InvalidCastException if container does not implement
		/// IConnectionPointContainer. Nothing is advised until the first add.
		/// </summary>
		public ISGrfxCtlEvents_EventProvider(System.Object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		public void Dispose()
		{
			// Object.Finalize is protected, so it is invoked through reflection to run
			// finalization on this instance now.
			typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			// Finalization has just run, so the GC is told not to run it again.
			System.GC.SuppressFinalize(this);
		}
	}
}
