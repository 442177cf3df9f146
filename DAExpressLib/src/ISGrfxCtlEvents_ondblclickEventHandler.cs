/*
 * Parameterless handler signature for ISGrfxCtlEvents.ondblclick; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISGrfxCtlEvents_ondblclickEventHandler();
}
