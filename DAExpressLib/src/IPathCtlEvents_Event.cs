using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// .NET events of IPathCtlEvents. The runtime hands += and -= on a control to IPathCtlEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IPathCtlEvents), typeof(IPathCtlEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface IPathCtlEvents_Event
	{
		event IPathCtlEvents_onstopEventHandler onstop;

		event IPathCtlEvents_onplayEventHandler onplay;

		event IPathCtlEvents_onpauseEventHandler onpause;

		event IPathCtlEvents_onseekEventHandler onseek;

		event IPathCtlEvents_onplaymarkerEventHandler onplaymarker;

		event IPathCtlEvents_onmarkerEventHandler onmarker;
	}
}
