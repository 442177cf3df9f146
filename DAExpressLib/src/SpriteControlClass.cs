/*
 * Declares the creatable COM sprite control class for .NET. The runtime's COM interop supplies
 * every extern member, routing calls through ISpriteCtl. Its fifteen events are the same ones
 * ISpriteCtlEvents_EventProvider implements for ISpriteCtlEvents_Event. The methods cover
 * playback, seeking by time or by frame, and adding frame or time markers.
 */
#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
        
        /// <summary>
        /// Events are extern and carry no storage; adds and removes go through
        /// ISpriteCtlEvents_Event to the COM object.
        /// </summary>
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
        /// The frame index is unsigned and the marker name a BSTR; Absolute is an optional VARIANT
        /// that callers may leave out.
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
        
        /// <summary>
        /// Same shape as AddFrameMarker, except that the position is a time given as a double.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddTimeMarker(
                    [In()]
                    double dblTime, 
                    [MarshalAs(UnmanagedType.BStr), In()]
                    string MarkerName, 
                    [MarshalAs(UnmanagedType.Struct), Optional(), In()]
                    object Absolute);
        
        /// <summary>
        /// Play, Stop and Pause take no arguments and hold the consecutive DispIds 26 to 28.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Play();
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();
        
        /// <summary>
        /// Seek takes a time as a double, while FrameSeek below takes an unsigned frame index; each
        /// is a separate method with its own DispId.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblTime);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FrameSeek(
                    [In()]
                    uint iFrame);
        #endregion
    }
}
#pragma warning restore 1591
