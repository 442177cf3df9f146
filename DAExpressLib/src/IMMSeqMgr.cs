/*
 * Declares a dual COM interface for an enumerable collection that also exposes RelayEvent. Because
 * it is dual, each call binds by vtable slot in declaration order as well as by DispId, so members
 * must not be reordered.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DAExpressLib
{
	[ComImport]
	[Guid("B0A6BAE0-AAF0-11D0-A152-00A0C908DB96")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IMMSeqMgr : IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enum id; the custom marshaler wraps the COM enumerator as
		/// an IEnumerator so foreach works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		/// <summary>
		/// FRestricted keeps this hidden from scripting callers; lCookie and dblSeekTime share the
		/// names and types of IMMSeqEvents.onseek.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		void RelayEvent([In] int dispid, [In] int lCookie, [In] double dblSeekTime);
	}
}
