using System.Runtime.InteropServices;

namespace DAExpressLib
{
	/// <summary>
	/// Coclass interface of SequencerControlClass: its default interface IMMSeqMgr and its events. new on it creates SequencerControlClass.
	/// </summary>
	[ComImport]
	[Guid("B0A6BAE0-AAF0-11D0-A152-00A0C908DB96")]
	[CoClass(typeof(SequencerControlClass))]
	public interface SequencerControl : IMMSeqMgr, IMMSeqMgrEvents_Event
	{
	}
}
