/*
 * Handler signature for ISpriteCtlEvents.onmarker, receiving the marker name as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onmarkerEventHandler([MarshalAs(UnmanagedType.BStr)] string MarkerName);
}
