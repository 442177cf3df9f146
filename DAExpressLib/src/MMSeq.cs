using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// Coclass interface of MMSeqClass: its default interface IMMSeq and its events. new on it creates MMSeqClass.
	/// </summary>
	[ComImport]
	[Guid("4F241DB0-EE9F-11D0-9824-006097C99E51")]
	[CoClass(typeof(MMSeqClass))]
	public interface MMSeq : IMMSeq, IMMSeqEvents_Event
	{
	}
}
