namespace DAExpressLib
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Joins the add_ and remove_ methods of IPathCtlEvents_EventProvider to the events of IPathCtlEvents_Event.
	/// </summary>
	internal sealed partial class IPathCtlEvents_EventProvider
	{
		event IPathCtlEvents_onstopEventHandler IPathCtlEvents_Event.onstop
		{
			add { add_onstop(value); }
			remove { remove_onstop(value); }
		}

		event IPathCtlEvents_onplayEventHandler IPathCtlEvents_Event.onplay
		{
			add { add_onplay(value); }
			remove { remove_onplay(value); }
		}

		event IPathCtlEvents_onpauseEventHandler IPathCtlEvents_Event.onpause
		{
			add { add_onpause(value); }
			remove { remove_onpause(value); }
		}

		event IPathCtlEvents_onseekEventHandler IPathCtlEvents_Event.onseek
		{
			add { add_onseek(value); }
			remove { remove_onseek(value); }
		}

		event IPathCtlEvents_onplaymarkerEventHandler IPathCtlEvents_Event.onplaymarker
		{
			add { add_onplaymarker(value); }
			remove { remove_onplaymarker(value); }
		}

		event IPathCtlEvents_onmarkerEventHandler IPathCtlEvents_Event.onmarker
		{
			add { add_onmarker(value); }
			remove { remove_onmarker(value); }
		}

		/// <summary>
		/// Dispose runs this through Finalize. Every sink still advised is unadvised and the
		/// connection point released, as after the last remove; no error gets out of a finalizer.
		/// </summary>
		~IPathCtlEvents_EventProvider()
		{
			lock(this)
			{
				try
				{
					if ((this.m_ConnectionPoint != null))
					{
						foreach (DAExpressLib.IPathCtlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						{
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						}
						Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
