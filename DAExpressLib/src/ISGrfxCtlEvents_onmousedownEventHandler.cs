/*
 * Handler signature for ISGrfxCtlEvents.onmousedown: Button, Shift, X, Y as ints.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISGrfxCtlEvents_onmousedownEventHandler(int Button, int Shift, int X, int Y);
}
