/*
 * Obsolete linear dimension contract: point lookup by index, a style index and dimension-line
 * segment layout.
 */
using MIROZO.OpenNURBS;
using System;
using System.Drawing;

namespace MIROZO.OpenNURBS
{
	[Obsolete("See Rhino.Geometry.LinearDimension for equivalent functionality")]
	public interface IOnLinearDimension2 : IOnAnnotation2
	{
		/// <summary>
		/// Stored points 0 to 4 give dim_pt_count a value of 5; dim_mid_pt follows text_pivot_pt as
		/// 10001.
		/// </summary>
		public enum POINT_INDEX
		{
			ext0_pt_index,
			arrow0_pt_index,
			ext1_pt_index,
			arrow1_pt_index,
			userpositionedtext_pt_index,
			dim_pt_count,
			text_pivot_pt = 10000,
			dim_mid_pt
		}

		On2dPoint Dim2dPoint(int point_index);

		On3dPoint Dim3dPoint(int point_index);

		int StyleIndex();

		/// <summary>
		/// Results come back through the int return, the caller's array a, and bInside.
		/// </summary>
		int GetDimensionLineSegments(Rectangle gdi_text_rect, int gdi_height_of_I, IOnXform gdi_to_world, IOnDimStyle dimstyle, double dimscale, IOnViewport vp, double[] a, ref bool bInside);
	}
}
