/*
 * Declares the creatable COM structured graphics control class for .NET. The runtime's COM interop
 * supplies every extern member through ISGrfxCtl. It raises seven mouse events through
 * ISGrfxCtlEvents and has no playback methods. Its methods take no arguments, three doubles plus
 * an optional VARIANT, or a single VARIANT matrix.
 */
#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
        
        /// <summary>
        /// Only mouse events exist on this class, and handlers attach through
        /// ISGrfxCtlEvents_Event.
        /// </summary>
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmousemoveEventHandler onmousemove;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseoverEventHandler onmouseover;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseoutEventHandler onmouseout;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmousedownEventHandler onmousedown;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onmouseupEventHandler onmouseup;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_ondblclickEventHandler ondblclick;
        public virtual extern event DAExpressLib.ISGrfxCtlEvents_onclickEventHandler onclick;
        #endregion

        #region Methods
        
        /// <summary>
        /// Clear and SetIdentity take no arguments.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Rotate, Scale and Translate share one signature: X, Y and Z values as doubles and an
        /// optional VARIANT named varReserved that callers may omit.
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
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetIdentity();
        
        /// <summary>
        /// The matrix goes as one VARIANT and is required, unlike the optional last argument of the
        /// methods around it.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Transform4x4(
                    [MarshalAs(UnmanagedType.Struct), In()]
                    object matrix);
        
        /// <summary>
        /// DispId 26 closes the contiguous range 21 to 26 used by this class's methods.
        /// </summary>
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
