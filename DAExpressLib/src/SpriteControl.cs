using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// Coclass interface of SpriteControlClass: its default interface ISpriteCtl and its events. new on it creates SpriteControlClass.
	/// </summary>
	[ComImport]
	[Guid("FD179531-D86E-11D0-89D6-00A0C90833E6")]
	[CoClass(typeof(SpriteControlClass))]
	public interface SpriteControl : ISpriteCtl, ISpriteCtlEvents_Event
	{
	}
}
