/*
 * Handler signature for IPathCtlEvents.onseek, receiving the time as a double.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IPathCtlEvents_onseekEventHandler(double dblTime);
}
