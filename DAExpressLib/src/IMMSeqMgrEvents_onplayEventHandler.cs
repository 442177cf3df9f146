/*
 * Handler signature for IMMSeqMgrEvents.onplay, receiving the timeline name as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqMgrEvents_onplayEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);
}
