/*
 * Declares the dispatch event interface for the path control. It has stop, play and pause
 * notifications, onseek with the time, and two marker notifications that carry a BSTR name.
 * Routing is by DispIds 1 to 6 through IDispatch::Invoke.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("D7A7D7C2-D47F-11D0-89D3-00A0C90833E6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IPathCtlEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void onstop();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void onplay();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void onpause();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void onseek(double dblTime);

		/// <summary>
		/// onplaymarker and onmarker share a signature and are told apart only by DispId 5 versus
		/// 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void onplaymarker([MarshalAs(UnmanagedType.BStr)] string name);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void onmarker([MarshalAs(UnmanagedType.BStr)] string name);
	}
}
