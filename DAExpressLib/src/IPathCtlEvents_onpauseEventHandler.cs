/*
 * Parameterless handler signature for IPathCtlEvents.onpause; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IPathCtlEvents_onpauseEventHandler();
}
