#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
}
#pragma warning restore 1591
