/*
 * Parameterless handler signature for IMMSeqMgrEvents.oninit; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IMMSeqMgrEvents_oninitEventHandler();
}
