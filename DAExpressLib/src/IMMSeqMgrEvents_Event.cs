using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// .NET events of IMMSeqMgrEvents. The runtime hands += and -= on a control to IMMSeqMgrEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(IMMSeqMgrEvents), typeof(IMMSeqMgrEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface IMMSeqMgrEvents_Event
	{
		event IMMSeqMgrEvents_oninitEventHandler oninit;

		event IMMSeqMgrEvents_onplayEventHandler onplay;

		event IMMSeqMgrEvents_onstopEventHandler onstop;

		event IMMSeqMgrEvents_onpauseEventHandler onpause;

		event IMMSeqMgrEvents_onseekEventHandler onseek;
	}
}
