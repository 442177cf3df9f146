using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// Coclass interface of PathControlClass: its default interface IPathCtl and its events. new on it creates PathControlClass.
	/// </summary>
	[ComImport]
	[Guid("D7A7D7C1-D47F-11D0-89D3-00A0C90833E6")]
	[CoClass(typeof(PathControlClass))]
	public interface PathControl : IPathCtl, IPathCtlEvents_Event
	{
	}
}
