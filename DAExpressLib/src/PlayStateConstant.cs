#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
}
#pragma warning restore 1591
