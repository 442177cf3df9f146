/*
 * Handler signature for IMMSeqEvents.onplay, taking its lCookie; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqEvents_onplayEventHandler(int lCookie);
}
