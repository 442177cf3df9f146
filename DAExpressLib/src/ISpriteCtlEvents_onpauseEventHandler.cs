/*
 * Parameterless handler signature for ISpriteCtlEvents.onpause; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onpauseEventHandler();
}
