/*
 * Handler signature for IMMSeqEvents.onstop, taking its lCookie; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqEvents_onstopEventHandler(int lCookie);
}
