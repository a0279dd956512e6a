/*
 * Obsolete leader contract: point lookup by index plus queries for arrowhead direction and tip.
 */
using MIROZO.OpenNURBS;
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete("See Rhino.Geometry.Leader for equivalent functionality")]
	public interface IOnLeader2 : IOnAnnotation2
	{
		/// <summary>
		/// arrow_pt_index is 0; text_pivot_pt is 10000 and tail_pt follows as 10001.
		/// </summary>
		public enum POINT_INDEX
		{
			arrow_pt_index,
			text_pivot_pt = 10000,
			tail_pt
		}

		On2dPoint Dim2dPoint(int point_index);

		On3dPoint Dim3dPoint(int point_index);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadDirection(ref On2dVector arrowhead_dir);

		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArrowHeadTip(ref On2dPoint arrowhead_tip);
	}
}
