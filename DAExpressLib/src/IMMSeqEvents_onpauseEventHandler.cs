/*
 * Handler signature for IMMSeqEvents.onpause, taking its lCookie; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqEvents_onpauseEventHandler(int lCookie);
}
