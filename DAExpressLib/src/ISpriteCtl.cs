/*
 * Declares a dual COM interface for sprite playback: Play, Stop, Pause, Seek by time and FrameSeek
 * by frame index. It also adds named markers at a frame or a time. Members bind by vtable order
 * and by DispIds 24 to 30, so neither may change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("FD179531-D86E-11D0-89D6-00A0C90833E6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface ISpriteCtl
	{
		/// <summary>
		/// Absolute is optional and may be omitted; AddTimeMarker takes the same optional argument,
		/// while iFrame is unsigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void AddFrameMarker([In] uint iFrame, [In] [MarshalAs(UnmanagedType.BStr)] string MarkerName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Absolute);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void AddTimeMarker([In] double dblTime, [In] [MarshalAs(UnmanagedType.BStr)] string MarkerName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Absolute);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void Play();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		void Pause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void Seek([In] double dblTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		void FrameSeek([In] uint iFrame);
	}
}
