using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// .NET events of IMMSeqEvents. The runtime hands += and -= on a control to IMMSeqEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IMMSeqEvents), typeof(IMMSeqEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface IMMSeqEvents_Event
	{
		event IMMSeqEvents_onplayEventHandler onplay;

		event IMMSeqEvents_onstopEventHandler onstop;

		event IMMSeqEvents_onpauseEventHandler onpause;

		event IMMSeqEvents_onseekEventHandler onseek;
	}
}
