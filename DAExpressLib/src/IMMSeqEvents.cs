/*
 * Declares a dispatch event interface whose four events each report an lCookie value, and onseek
 * adds a seek time. Calls arrive through IDispatch::Invoke and are routed by DispIds 1 to 4, so
 * those ids must stay fixed. Declaration order does not matter.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("4F241DB2-EE9F-11D0-9824-006097C99E51")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMMSeqEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void onplay(int lCookie);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void onstop(int lCookie);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void onpause(int lCookie);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void onseek(int lCookie, double dblSeekTime);
	}
}
