/*
 * Parameterless handler signature for ISpriteCtlEvents.onclick; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onclickEventHandler();
}
