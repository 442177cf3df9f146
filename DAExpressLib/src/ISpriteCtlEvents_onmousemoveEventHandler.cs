/*
 * Handler signature for ISpriteCtlEvents.onmousemove: Button, Shift, X, Y as ints.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onmousemoveEventHandler(int Button, int Shift, int X, int Y);
}
