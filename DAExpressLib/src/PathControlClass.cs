/*
 * Declares the creatable COM path control class for .NET. The GUID identifies the COM class, and
 * every extern member is supplied by the runtime's COM interop, with calls reaching the object
 * through IPathCtl. Six events arrive through the IPathCtlEvents source interface. The methods are
 * playback controls, methods that take coordinates or point arrays, and a time marker method.
 */
#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
        
        /// <summary>
        /// Handlers attach through IPathCtlEvents_Event, which these extern events implement;
        /// nothing is stored on this class.
        /// </summary>
        public virtual extern event DAExpressLib.IPathCtlEvents_onstopEventHandler onstop;
        public virtual extern event DAExpressLib.IPathCtlEvents_onplayEventHandler onplay;
        public virtual extern event DAExpressLib.IPathCtlEvents_onpauseEventHandler onpause;
        public virtual extern event DAExpressLib.IPathCtlEvents_onseekEventHandler onseek;
        public virtual extern event DAExpressLib.IPathCtlEvents_onplaymarkerEventHandler onplaymarker;
        public virtual extern event DAExpressLib.IPathCtlEvents_onmarkerEventHandler onmarker;
        #endregion

        #region Methods
        
        /// <summary>
        /// DispIds do not follow declaration order; Seek below is 24 while Play is 15. Each ID
        /// belongs to its member, not to its position.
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
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Seek(
                    [In()]
                    double dblTime);
        
        /// <summary>
        /// Oval and Rect each take a start point plus a width and a height, all as doubles.
        /// </summary>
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
        /// Polyline and Polygon take the count as an int and the points as one VARIANT. They are
        /// separate arguments, so nothing here ties the count to the array's length.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Polyline(
                    int nPoints, 
                    [MarshalAs(UnmanagedType.Struct)]
                    object Points);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Polygon(
                    int nPoints, 
                    [MarshalAs(UnmanagedType.Struct)]
                    object Points);
        
        /// <summary>
        /// The time is a double and the marker name a BSTR; bAbsolute is an optional VARIANT that
        /// callers may omit.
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
        /// KeyFrame and Spline take their point count as a uint, unlike the int count of Polyline
        /// and Polygon. KeyFrame also takes a VARIANT of times alongside the points.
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
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Spline(
                    [In()]
                    uint iNumPoints, 
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object varPoints);
        #endregion
    }
}
#pragma warning restore 1591
