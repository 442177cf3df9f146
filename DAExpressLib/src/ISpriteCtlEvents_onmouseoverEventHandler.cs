/*
 * Parameterless handler signature for ISpriteCtlEvents.onmouseover; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onmouseoverEventHandler();
}
