/*
 * Declares the dispatch event interface for mouse input on the graphics control. mousemove,
 * mousedown and mouseup pass Button, Shift, X and Y integers, and the other four events pass
 * nothing. Events route by DispIds 1 to 7 through IDispatch::Invoke.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("369303C1-D7AC-11D0-89D5-00A0C90833E6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ISGrfxCtlEvents
	{
		/// <summary>
		/// Button, Shift, X and Y arrive as plain ints, and the matching delegates take the same
		/// four values in this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void onmousemove(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void onmouseover();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void onmouseout();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void onmousedown(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void onmouseup(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void ondblclick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void onclick();
	}
}
