/*
 * Declares the dispatch event interface for timeline activity, with play, stop, pause and seek
 * each naming their timeline by a BSTR string. It also has a parameterless oninit. Handlers are
 * reached by DispId through IDispatch::Invoke.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("B0A6BAE1-AAF0-11D0-A152-00A0C908DB96")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMMSeqMgrEvents
	{
		/// <summary>
		/// oninit is declared first but carries DispId 5, so dispatch follows the ids and not
		/// member order; changing an id breaks routing.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void oninit();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void onplay([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void onstop([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void onpause([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void onseek([In] [MarshalAs(UnmanagedType.BStr)] string bstrTimeline, [In] double dblSeekTime);
	}
}
