/*
 * Declares fifteen events covering markers, mouse input, media loading, two kinds of seek, and
 * play, pause and stop. The interface is marked not visible to COM, so only .NET code subscribes
 * through it.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// .NET events of ISpriteCtlEvents. The runtime hands += and -= on a control to ISpriteCtlEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(ISpriteCtlEvents), typeof(ISpriteCtlEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface ISpriteCtlEvents_Event
	{
		/// <summary>
		/// Each event has its own delegate type, so a handler for one event cannot be attached to
		/// another, even with a matching signature.
		/// </summary>
		event ISpriteCtlEvents_onplaymarkerEventHandler onplaymarker;

		event ISpriteCtlEvents_onmarkerEventHandler onmarker;

		event ISpriteCtlEvents_onmousemoveEventHandler onmousemove;

		event ISpriteCtlEvents_onmouseoverEventHandler onmouseover;

		event ISpriteCtlEvents_onmouseoutEventHandler onmouseout;

		event ISpriteCtlEvents_onmousedownEventHandler onmousedown;

		event ISpriteCtlEvents_onmouseupEventHandler onmouseup;

		event ISpriteCtlEvents_ondblclickEventHandler ondblclick;

		event ISpriteCtlEvents_onclickEventHandler onclick;

		event ISpriteCtlEvents_onmedialoadedEventHandler onmedialoaded;

		event ISpriteCtlEvents_onseekEventHandler onseek;

		event ISpriteCtlEvents_onframeseekEventHandler onframeseek;

		event ISpriteCtlEvents_onstopEventHandler onstop;

		event ISpriteCtlEvents_onpauseEventHandler onpause;

		event ISpriteCtlEvents_onplayEventHandler onplay;
	}
}
