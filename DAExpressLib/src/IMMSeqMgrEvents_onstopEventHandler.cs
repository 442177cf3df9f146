/*
 * Handler signature for IMMSeqMgrEvents.onstop, receiving the timeline name as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqMgrEvents_onstopEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);
}
