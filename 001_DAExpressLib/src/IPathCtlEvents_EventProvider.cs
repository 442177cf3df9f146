namespace DAExpressLib
{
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
	}
}
