/*
 * Declares the dispatch event interface for the sprite control. It combines marker notifications,
 * the same mouse events as the graphics control, media loading with its URL, and playback
 * notifications. The playback events cover seek by time, seek by frame, stop, pause and play.
 * Handlers are routed by DispIds 1 to 15 through IDispatch::Invoke, and each event has a delegate
 * type with the same parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("FD179532-D86E-11D0-89D6-00A0C90833E6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface ISpriteCtlEvents
	{
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void onplaymarker([MarshalAs(UnmanagedType.BStr)] string MarkerName);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void onmarker([MarshalAs(UnmanagedType.BStr)] string MarkerName);

		/// <summary>
		/// The mouse events take Button, Shift, X and Y as ints, in the same order as
		/// ISGrfxCtlEvents.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void onmousemove(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(4)]
		void onmouseover();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(5)]
		void onmouseout();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(6)]
		void onmousedown(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(7)]
		void onmouseup(int Button, int Shift, int X, int Y);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(8)]
		void ondblclick();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(9)]
		void onclick();

		/// <summary>
		/// onmedialoaded reports the URL as a string marshaled as BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(10)]
		void onmedialoaded([MarshalAs(UnmanagedType.BStr)] string URL);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(11)]
		void onseek(double Time);

		/// <summary>
		/// From here on, members carry no PreserveSig flag, unlike those above, while the DispIds
		/// keep rising in declaration order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void onframeseek(uint Frame);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void onstop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void onpause();

		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void onplay();
	}
}
