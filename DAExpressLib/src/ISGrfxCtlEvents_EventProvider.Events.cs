namespace DAExpressLib
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Joins the add_ and remove_ methods of ISGrfxCtlEvents_EventProvider to the events of ISGrfxCtlEvents_Event.
	/// </summary>
	internal sealed partial class ISGrfxCtlEvents_EventProvider
	{
		event ISGrfxCtlEvents_onmousemoveEventHandler ISGrfxCtlEvents_Event.onmousemove
		{
			add { add_onmousemove(value); }
			remove { remove_onmousemove(value); }
		}

		event ISGrfxCtlEvents_onmouseoverEventHandler ISGrfxCtlEvents_Event.onmouseover
		{
			add { add_onmouseover(value); }
			remove { remove_onmouseover(value); }
		}

		event ISGrfxCtlEvents_onmouseoutEventHandler ISGrfxCtlEvents_Event.onmouseout
		{
			add { add_onmouseout(value); }
			remove { remove_onmouseout(value); }
		}

		event ISGrfxCtlEvents_onmousedownEventHandler ISGrfxCtlEvents_Event.onmousedown
		{
			add { add_onmousedown(value); }
			remove { remove_onmousedown(value); }
		}

		event ISGrfxCtlEvents_onmouseupEventHandler ISGrfxCtlEvents_Event.onmouseup
		{
			add { add_onmouseup(value); }
			remove { remove_onmouseup(value); }
		}

		event ISGrfxCtlEvents_ondblclickEventHandler ISGrfxCtlEvents_Event.ondblclick
		{
			add { add_ondblclick(value); }
			remove { remove_ondblclick(value); }
		}

		event ISGrfxCtlEvents_onclickEventHandler ISGrfxCtlEvents_Event.onclick
		{
			add { add_onclick(value); }
			remove { remove_onclick(value); }
		}

		/// <summary>
		/// Dispose runs this through Finalize. Every sink still advised is unadvised and the
		/// connection point released, as after the last remove; no error gets out of a finalizer.
		/// </summary>
		~ISGrfxCtlEvents_EventProvider()
		{
			lock(this)
			{
				try
				{
					if ((this.m_ConnectionPoint != null))
					{
						foreach (DAExpressLib.ISGrfxCtlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
