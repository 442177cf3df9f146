/*
 * Two handedness values for a coordinate system, numbered 0 and 1.
 */
namespace DAExpressLib
{
	using System.Runtime.InteropServices;
	using System;

	[Guid("753E5420-D7B8-11D0-89D5-00A0C90833E6")]
	public enum CoordSystemConstant
	{
		LeftHanded = 0,
		RightHanded = 1,
	}
}
