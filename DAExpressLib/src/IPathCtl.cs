/*
 * Declares a dual COM interface for a path control. Stop, Pause, Play and Seek drive playback, and
 * AddTimeMarker names a point in time. Oval, Rect, Polyline, Polygon, KeyFrame and Spline take
 * geometry arguments. Each method binds by vtable slot in declaration order and by DispId, so
 * reordering members breaks early-bound callers. No member uses PreserveSig, so a failing HRESULT
 * is raised as an exception.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("D7A7D7C1-D47F-11D0-89D3-00A0C90833E6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface IPathCtl
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		void Stop();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void Pause();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Play();

		/// <summary>
		/// Seek has DispId 24 yet sits fourth in the vtable; the two numberings are independent.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void Seek([In] double dblTime);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		void Oval([In] double StartX, [In] double StartY, [In] double Width, [In] double Height);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		void Rect([In] double StartX, [In] double StartY, [In] double Width, [In] double Height);

		/// <summary>
		/// Points travels as a VARIANT beside a separate nPoints count; Polygon takes the same
		/// pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(19)]
		void Polyline(int nPoints, [MarshalAs(UnmanagedType.Struct)] object Points);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void Polygon(int nPoints, [MarshalAs(UnmanagedType.Struct)] object Points);

		/// <summary>
		/// bAbsolute is optional, so a C# caller may leave it out and it is passed as a missing
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void AddTimeMarker([In] double dblTime, [In] [MarshalAs(UnmanagedType.BStr)] string bstrMarkerName, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object bAbsolute);

		/// <summary>
		/// varPoints and varTimePoints both travel as VARIANTs and share the one iNumPoints count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void KeyFrame([In] uint iNumPoints, [In] [MarshalAs(UnmanagedType.Struct)] object varPoints, [In] [MarshalAs(UnmanagedType.Struct)] object varTimePoints);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void Spline([In] uint iNumPoints, [In] [MarshalAs(UnmanagedType.Struct)] object varPoints);
	}
}
