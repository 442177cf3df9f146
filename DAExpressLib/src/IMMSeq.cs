/*
 * Declares a hidden, dual, non-extensible COM interface through which managed code calls a COM
 * object's sequencing methods. Each member is bound by its DispId for late-bound calls and by its
 * declaration order for vtable calls. The runtime supplies the implementation through interop.
 */
namespace DAExpressLib
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;

	[ComImport()]
	[Guid("4F241DB0-EE9F-11D0-9824-006097C99E51")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IMMSeq
	{
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Play();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Pause();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Stop();
		/// <summary>
		/// At sends the scriptlet as a BSTR and its five object arguments as VARIANTs, and callers
		/// may omit the last four.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void At([In] [MarshalAs(UnmanagedType.Struct)] System.Object varStartTime, [In] [MarshalAs(UnmanagedType.BStr)] System.String bstrScriptlet, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] System.Object varRepeatCount, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] System.Object varSampleRate, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] System.Object varTiebreakNumber, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] System.Object varDropTolerance);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Seek([In] System.Double dblSeekTime);
	}
}
