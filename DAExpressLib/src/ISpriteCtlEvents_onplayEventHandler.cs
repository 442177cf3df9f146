/*
 * Parameterless handler signature for ISpriteCtlEvents.onplay; hidden from COM export.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onplayEventHandler();
}
