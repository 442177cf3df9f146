/*
 * Handler signature for IPathCtlEvents.onplaymarker, receiving the marker name as BSTR.
 */
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComVisible(false)]
	public delegate void IPathCtlEvents_onplaymarkerEventHandler([MarshalAs(UnmanagedType.BStr)] string name);
}
