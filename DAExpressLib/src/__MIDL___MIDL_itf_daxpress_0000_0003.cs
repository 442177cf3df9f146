#pragma warning disable 1591

namespace DAExpressLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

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
}
#pragma warning restore 1591
