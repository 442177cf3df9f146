using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// Coclass interface of StructuredGraphicsControlClass: its default interface ISGrfxCtl and its events. new on it creates StructuredGraphicsControlClass.
	/// </summary>
	[ComImport]
	[Guid("369303C0-D7AC-11D0-89D5-00A0C90833E6")]
	[CoClass(typeof(StructuredGraphicsControlClass))]
	public interface StructuredGraphicsControl : ISGrfxCtl, ISGrfxCtlEvents_Event
	{
	}
}
