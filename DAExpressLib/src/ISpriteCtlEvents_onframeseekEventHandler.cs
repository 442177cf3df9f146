/*
 * Handler signature for ISpriteCtlEvents.onframeseek, receiving the frame as uint.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onframeseekEventHandler(uint Frame);
}
