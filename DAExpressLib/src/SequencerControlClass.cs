/*
 * Declares the creatable COM sequencer control class for .NET. The runtime's COM interop supplies
 * its extern members through IMMSeqMgr. Besides five events from IMMSeqMgrEvents, it implements
 * IEnumerable, so a foreach over the control walks the collection the COM object exposes.
 */
#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///The SequencerControlClass type encapsulates the SequencerControl class, which includes all methods and properties exposed by the IMMSeqMgr interface.
    ///</summary>
    [ComImport()]
    [Guid("B0A6BAE2-AAF0-11D0-A152-00A0C908DB96")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces(typeof(DAExpressLib.IMMSeqMgrEvents))]
    public class SequencerControlClass : DAExpressLib.IMMSeqMgr, DAExpressLib.SequencerControl, DAExpressLib.IMMSeqMgrEvents_Event, System.Collections.IEnumerable
    {

        #region Events
        
        public virtual extern event DAExpressLib.IMMSeqMgrEvents_oninitEventHandler oninit;
        public virtual extern event DAExpressLib.IMMSeqMgrEvents_onplayEventHandler onplay;
        public virtual extern event DAExpressLib.IMMSeqMgrEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.IMMSeqMgrEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.IMMSeqMgrEvents_onseekEventHandler onseek;
        #endregion

        #region Methods
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets IEnumerable and foreach work on the
        /// control.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Marked restricted in the type library, so macro and scripting languages cannot call it.
        /// It takes a dispatch ID, a cookie and a seek time, all by value.
        /// </summary>
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RelayEvent(
                    [In()]
                    int dispid, 
                    [In()]
                    int lCookie, 
                    [In()]
                    double dblSeekTime);
        #endregion
    }
}
#pragma warning restore 1591
