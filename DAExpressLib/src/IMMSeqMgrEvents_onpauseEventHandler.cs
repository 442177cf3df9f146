/*
 * Handler signature for IMMSeqMgrEvents.onpause, receiving the timeline name as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqMgrEvents_onpauseEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);
}
