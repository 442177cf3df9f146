/*
 * Handler signature for IMMSeqEvents.onseek: lCookie then dblSeekTime, as in the event.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqEvents_onseekEventHandler(int lCookie, double dblSeekTime);
}
