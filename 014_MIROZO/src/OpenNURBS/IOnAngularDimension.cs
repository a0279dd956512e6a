/*
 * Two obsolete angular dimension contracts. The newer one adds point lookup by index, arc
 * retrieval and arc-segment layout on top of Angle and Radius.
 */
using MIROZO.OpenNURBS;
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
	[Obsolete("See Rhino.Geometry.AngularDimension for equivalent functionality")]
	public interface IOnAngularDimension2 : IOnAnnotation2
	{
		/// <summary>
		/// Stored points run from 0 to 3, so dim_pt_count is 4; computed points start at
		/// text_pivot_pt (10000), which makes arccenter_pt 10004.
		/// </summary>
		public enum POINT_INDEX
		{
			userpositionedtext_pt_index,
			start_pt_index,
			end_pt_index,
			arc_pt_index,
			dim_pt_count,
			text_pivot_pt = 10000,
			arcstart_pt,
			arcend_pt,
			arcmid_pt,
			arccenter_pt
		}

		double m_angle
		{
			get;
		}

		double m_radius
		{
			get;
		}

		On2dPoint Dim2dPoint(int point_index);

		On3dPoint Dim3dPoint(int point_index);

		/// <summary>
		/// The bool is marshaled as a single byte, and the arc comes back through the ref argument.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool GetArc(ref OnArc arc);

		double Angle();

		double Radius();

		int StyleIndex();

		int GetDimensionArcSegments(Rectangle gdi_text_rect, int gdi_height_of_I, IOnXform gdi_to_world, IOnDimStyle dimstyle, double dimscale, IOnViewport vp, double[] a, ref bool bInside);
	}

	[Obsolete]
	public interface IOnAngularDimension : IOnAnnotation
	{
		double Angle();

		double Radius();
	}
}
