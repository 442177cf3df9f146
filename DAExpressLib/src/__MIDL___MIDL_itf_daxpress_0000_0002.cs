#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
}
#pragma warning restore 1591
