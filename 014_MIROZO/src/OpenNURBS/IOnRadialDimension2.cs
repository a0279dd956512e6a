/*
 * Obsolete radial dimension contract: point lookup by index, a style index, and queries for
 * arrowhead direction and tip.
 */
using MIROZO.OpenNURBS;
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete("See Rhino.Geometry.RadialDimension for equivalent functionality")]
	public interface IOnRadialDimension2 : IOnAnnotation2
	{
		/// <summary>
		/// Points 0 to 3 (center, arrow, tail, knee) give dim_pt_count a value of 4; text_pivot_pt
		/// is 10000.
		/// </summary>
		public enum POINT_INDEX
		{
			center_pt_index,
			arrow_pt_index,
			tail_pt_index,
			knee_pt_index,
			dim_pt_count,
			text_pivot_pt = 10000
		}

		On2dPoint Dim2dPoint(int point_index);

		On3dPoint Dim3dPoint(int point_index);

		int StyleIndex();

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadDirection(ref On2dVector arrowhead_dir);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadTip(ref On2dPoint arrowhead_tip);
	}
}
