/*
 * Handler signature for ISpriteCtlEvents.onmedialoaded, receiving the URL as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void ISpriteCtlEvents_onmedialoadedEventHandler([MarshalAs(UnmanagedType.BStr)] string URL);
}
