using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// .NET events of ISGrfxCtlEvents. The runtime hands += and -= on a control to ISGrfxCtlEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(ISGrfxCtlEvents), typeof(ISGrfxCtlEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface ISGrfxCtlEvents_Event
	{
		event ISGrfxCtlEvents_onmousemoveEventHandler onmousemove;

		event ISGrfxCtlEvents_onmouseoverEventHandler onmouseover;

		event ISGrfxCtlEvents_onmouseoutEventHandler onmouseout;

		event ISGrfxCtlEvents_onmousedownEventHandler onmousedown;

		event ISGrfxCtlEvents_onmouseupEventHandler onmouseup;

		event ISGrfxCtlEvents_ondblclickEventHandler ondblclick;

		event ISGrfxCtlEvents_onclickEventHandler onclick;
	}
}
