/*
 * Handler signature for IMMSeqMgrEvents.onseek: timeline name, then seek time.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqMgrEvents_onseekEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline, [In] double dblSeekTime);
}
