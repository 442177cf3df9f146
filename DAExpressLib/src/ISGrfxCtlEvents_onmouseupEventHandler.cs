/*
 * Handler signature for ISGrfxCtlEvents.onmouseup: Button, Shift, X, Y as ints.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISGrfxCtlEvents_onmouseupEventHandler(int Button, int Shift, int X, int Y);
}
