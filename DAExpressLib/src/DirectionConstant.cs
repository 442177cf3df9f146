/*
 * Two direction values, with Forward as 0 and Backward as 1.
 */
namespace DAExpressLib
{
	using System.Runtime.InteropServices;
	using System;

	[Guid("572F8951-D49A-11D0-89D3-00A0C90833E6")]
	public enum DirectionConstant
	{
		Backward = 1,
		Forward = 0,
	}
}
