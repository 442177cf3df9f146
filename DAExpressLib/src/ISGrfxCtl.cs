/*
 * Declares a dual COM interface of transform operations. Rotate, Scale and Translate each take x,
 * y and z values. Transform4x4 takes a whole matrix as one VARIANT, while SetIdentity and Clear
 * take nothing. Methods bind by vtable order and by DispIds 21 to 26.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("369303C0-D7AC-11D0-89D5-00A0C90833E6")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
	public interface ISGrfxCtl
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void Clear();

		/// <summary>
		/// varReserved is optional on Rotate, Scale and Translate, and C# callers can omit it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void Rotate([In] double dblXRot, [In] double dblYRot, [In] double dblZRot, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object varReserved);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		void Scale([In] double dblXScale, [In] double dblYScale, [In] double dblZScale, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object varReserved);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		void SetIdentity();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		void Transform4x4([In] [MarshalAs(UnmanagedType.Struct)] object matrix);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		void Translate([In] double dblXOrigin, [In] double dblYOrigin, [In] double dblZOrigin, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object varReserved);
	}
}
