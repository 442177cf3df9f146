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
        
        public virtual extern event DAExpressLib.IMMSeqEvents_onplayEventHandler onplay;
        public virtual extern event DAExpressLib.IMMSeqEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.IMMSeqEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.IMMSeqEvents_onseekEventHandler onseek;
        #endregion

        #region Methods
        
        /// <summary>
        /// Every member is an extern runtime stub dispatched to the COM object. Declaration order
        /// and DispId values must mirror the coclass's interface, or calls will reach the wrong
        /// method.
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
        /// Every optional parameter is marshaled as a VARIANT. Omitting one from managed code
        /// passes Type.Missing, which arrives as a missing VARIANT so the control applies its own
        /// default. The start time is also a VARIANT, not a double, so it can carry whatever
        /// numeric form the control accepts.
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
        
        /// <summary>
        /// Clear removes the actions scheduled through At; it takes no arguments, so it cannot
        /// remove a single entry.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// dblSeekTime is a double with no range check on the managed side; the control decides how
        /// it treats values outside the sequence.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblSeekTime);
        #endregion
    }
    
    /// <summary>
    ///The PathControlClass type encapsulates the PathControl class, which includes all methods and properties exposed by the IPathCtl interface.
    ///</summary>
    [ComImport()]
    [Guid("D7A7D7C3-D47F-11D0-89D3-00A0C90833E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces(typeof(DAExpressLib.IPathCtlEvents))]
    public class PathControlClass : DAExpressLib.IPathCtl, DAExpressLib.PathControl, DAExpressLib.IPathCtlEvents_Event
    {

        #region Events
        
        public virtual extern event DAExpressLib.IPathCtlEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.IPathCtlEvents_onplayEventHandler onplay;
        public virtual extern event DAExpressLib.IPathCtlEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.IPathCtlEvents_onseekEventHandler onseek;
        public virtual extern event DAExpressLib.IPathCtlEvents_onplaymarkerEventHandler onplaymarker;
        public virtual extern event DAExpressLib.IPathCtlEvents_onmarkerEventHandler onmarker;
        #endregion

        #region Methods
        
        /// <summary>
        /// The same Stop, Pause and Play names carry different dispatch IDs on each control class,
        /// so they cannot be copied from one class to another.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Play();
        
        /// <summary>
        /// This dispatch ID is not in sequence with its neighbours. Calls are routed by DispId, so
        /// each value must match the control's type library, not the order of declaration.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblTime);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Oval(
                    [In()]
                    double StartX, 
                    [In()]
                    double StartY, 
                    [In()]
                    double Width, 
                    [In()]
                    double Height);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rect(
                    [In()]
                    double StartX, 
                    [In()]
                    double StartY, 
                    [In()]
                    double Width, 
                    [In()]
                    double Height);
        
        /// <summary>
        /// nPoints is passed separately from the Points VARIANT, and the control relies on it to
        /// know how many points to take; a count larger than the array describes more points than
        /// are supplied.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Polyline(
                    int nPoints, 
                    [MarshalAs(UnmanagedType.Struct)]
                    object Points);
        
        /// <summary>
        /// Same count-and-array contract as Polyline, with nPoints giving the number of points held
        /// in Points.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Polygon(
                    int nPoints, 
                    [MarshalAs(UnmanagedType.Struct)]
                    object Points);
        
        /// <summary>
        /// bAbsolute is optional; when it is left out, Type.Missing is sent as a missing VARIANT
        /// and the control chooses how the time is interpreted.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddTimeMarker(
                    [In()]
                    double dblTime, 
                    [MarshalAs(UnmanagedType.BStr), In()]
                    string bstrMarkerName, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object bAbsolute);
        
        /// <summary>
        /// The point and time arrays travel as VARIANTs; iNumPoints tells the control how many
        /// entries to read from them, so it should not exceed the length of either array.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void KeyFrame(
                    [In()]
                    uint iNumPoints, 
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object varPoints, 
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object varTimePoints);
        
        /// <summary>
        /// iNumPoints states how many entries of varPoints the control reads; keep it in step with
        /// the array that is passed.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Spline(
                    [In()]
                    uint iNumPoints, 
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object varPoints);
        #endregion
    }

    /// <summary>
    ///The PlayStateConstant enumeration.
    ///</summary>
    [Guid("572F8950-D49A-11D0-89D3-00A0C90833E6")]
    public enum PlayStateConstant
    {
        
        /// <summary>
        ///The Stopped enumeration value.
        ///</summary>
        Stopped = 0,
        
        /// <summary>
        ///The Playing enumeration value.
        ///</summary>
        Playing = 1,
        
        /// <summary>
        ///The Paused enumeration value.
        ///</summary>
        Paused = 2,
    }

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
        /// Hidden member with dispatch ID -4, the standard COM id for a new enumerator; the custom
        /// marshaler wraps the returned IEnumVARIANT as a managed IEnumerator so a foreach over the
        /// control works. The marshaler is bound by its full assembly name, so that reference must
        /// stay resolvable at run time.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Restricted in the type library, so scripting clients cannot see it. It forwards an event
        /// identified by its dispatch ID and a cookie, together with a seek time, into the
        /// sequencer manager.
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
    
    /// <summary>
    ///The SpriteControlClass type encapsulates the SpriteControl class, which includes all methods and properties exposed by the ISpriteCtl interface.
    ///</summary>
    [ComImport()]
    [Guid("FD179533-D86E-11D0-89D6-00A0C90833E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces(typeof(DAExpressLib.ISpriteCtlEvents))]
    public class SpriteControlClass : DAExpressLib.ISpriteCtl, DAExpressLib.SpriteControl, DAExpressLib.ISpriteCtlEvents_Event
    {

        #region Events
        
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onplaymarkerEventHandler onplaymarker;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmarkerEventHandler onmarker;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmousemoveEventHandler onmousemove;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmouseoverEventHandler onmouseover;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmouseoutEventHandler onmouseout;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmousedownEventHandler onmousedown;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmouseupEventHandler onmouseup;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_ondblclickEventHandler ondblclick;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onclickEventHandler onclick;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onmedialoadedEventHandler onmedialoaded;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onseekEventHandler onseek;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onframeseekEventHandler onframeseek;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.ISpriteCtlEvents_onplayEventHandler onplay;
        #endregion

        #region Methods
        
        /// <summary>
        /// Frame-based counterpart to AddTimeMarker: the marker is keyed to a frame index instead
        /// of a time in seconds. Absolute follows the same optional VARIANT rules.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddFrameMarker(
                    [In()]
                    uint iFrame, 
                    [MarshalAs(UnmanagedType.BStr), In()]
                    string MarkerName, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object Absolute);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddTimeMarker(
                    [In()]
                    double dblTime, 
                    [MarshalAs(UnmanagedType.BStr), In()]
                    string MarkerName, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object Absolute);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Play();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblTime);
        
        /// <summary>
        /// Seeks by frame index, whereas Seek takes a time value; iFrame is unsigned, so negative
        /// frames cannot be expressed.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FrameSeek(
                    [In()]
                    uint iFrame);
        #endregion
    }

    /// <summary>
    ///The __MIDL___MIDL_itf_daxpress_0000_0001 enumeration.
    ///</summary>
    public enum __MIDL___MIDL_itf_daxpress_0000_0001
    {
        
        /// <summary>
        ///The Stopped enumeration value.
        ///</summary>
        Stopped = 0,
        
        /// <summary>
        ///The Playing enumeration value.
        ///</summary>
        Playing = 1,
        
        /// <summary>
        ///The Paused enumeration value.
        ///</summary>
        Paused = 2,
    }

    /// <summary>
    ///The __MIDL___MIDL_itf_daxpress_0000_0002 enumeration.
    ///</summary>
    public enum __MIDL___MIDL_itf_daxpress_0000_0002
    {
        
        /// <summary>
        ///The Forward enumeration value.
        ///</summary>
        Forward = 0,
        
        /// <summary>
        ///The Backward enumeration value.
        ///</summary>
        Backward = 1,
    }
    
    /// <summary>
    ///The __MIDL___MIDL_itf_daxpress_0000_0003 enumeration.
    ///</summary>
    public enum __MIDL___MIDL_itf_daxpress_0000_0003
    {
        
        /// <summary>
        ///The LeftHanded enumeration value.
        ///</summary>
        LeftHanded = 0,
        
        /// <summary>
        ///The RightHanded enumeration value.
        ///</summary>
        RightHanded = 1,
    }

    /// <summary>
    ///The StructuredGraphicsControlClass type encapsulates the StructuredGraphicsControl class, which includes all methods and properties exposed by the ISGrfxCtl interface.
    ///</summary>
    [ComImport()]
    [Guid("369303C2-D7AC-11D0-89D5-00A0C90833E6")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces(typeof(DAExpressLib.ISGrfxCtlEvents))]
    public class StructuredGraphicsControlClass : DAExpressLib.ISGrfxCtl, DAExpressLib.StructuredGraphicsControl, DAExpressLib.ISGrfxCtlEvents_Event
    {

        #region Events
        
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmousemoveEventHandler onmousemove;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseoverEventHandler onmouseover;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseoutEventHandler onmouseout;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmousedownEventHandler onmousedown;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseupEventHandler onmouseup;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_ondblclickEventHandler ondblclick;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onclickEventHandler onclick;
        #endregion

        #region Methods
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// varReserved is optional and can be left out, in which case a missing VARIANT is passed.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Rotate(
                    [In()]
                    double dblXRot, 
                    [In()]
                    double dblYRot, 
                    [In()]
                    double dblZRot, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object varReserved);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Scale(
                    [In()]
                    double dblXScale, 
                    [In()]
                    double dblYScale, 
                    [In()]
                    double dblZScale, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object varReserved);
        
        /// <summary>
        /// Resets the accumulated transform, so Rotate, Scale, Translate and Transform4x4 calls
        /// made after it start from the identity matrix.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIdentity();
        
        /// <summary>
        /// The matrix is passed as a VARIANT and must hold what the control expects for a 4x4
        /// transform; nothing is checked on the managed side before the call.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Transform4x4(
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object matrix);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Translate(
                    [In()]
                    double dblXOrigin, 
                    [In()]
                    double dblYOrigin, 
                    [In()]
                    double dblZOrigin, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object varReserved);
        #endregion
    }
}
#pragma warning restore 1591
