/*
 * Handler signature for ISpriteCtlEvents.onseek, receiving the time as a double.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onseekEventHandler(double Time);
}
