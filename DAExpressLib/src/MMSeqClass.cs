#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///The MMSeqClass type encapsulates the MMSeq class, which includes all methods and properties exposed by the MMSeq interface.
    ///</summary>
    [ComImport()]
    [Guid("4F241DB1-EE9F-11D0-9824-006097C99E51")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces(typeof(DAExpressLib.IMMSeqEvents))]
    public class MMSeqClass : DAExpressLib.IMMSeq, DAExpressLib.MMSeq, DAExpressLib.IMMSeqEvents_Event
    {

        #region Events
        
        /// <summary>
        /// Extern events have no body or storage here; adds and removes go through
        /// IMMSeqEvents_Event to the COM object.
        /// </summary>
        public virtual extern event DAExpressLib.IMMSeqEvents_onplayEventHandler onplay;
        public virtual extern event DAExpressLib.IMMSeqEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.IMMSeqEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.IMMSeqEvents_onseekEventHandler onseek;
        #endregion

        #region Methods
        
        /// <summary>
        /// DispId records each member's dispatch ID; Play, Pause and Stop take no arguments.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Play();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        /// <summary>
        /// The first two arguments are required: the start time as a VARIANT and the scriptlet as a
        /// BSTR. The other four are VARIANTs marked Optional, so callers may leave them out.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void At(
                    [MarshalAs(UnmanagedType.Struct), In()] 
                    object varStartTime, 
                    [MarshalAs(UnmanagedType.BStr), In()] 
                    string bstrScriptlet, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()] 
                    object varRepeatCount, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()] 
                    object varSampleRate, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()] 
                    object varTiebreakNumber, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()] 
                    object varDropTolerance);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The seek time goes as a plain double, not as a VARIANT like the arguments of At.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblSeekTime);
        #endregion
    }
}
#pragma warning restore 1591
