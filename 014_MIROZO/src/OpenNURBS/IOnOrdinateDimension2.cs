/*
 * Obsolete ordinate dimension contract: point lookup with or without a default offset, a
 * direction, two kink offsets and kink point calculation.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
	[Obsolete("See Rhino.Geometry.OrdinateDimension for equivalent functionality")]
	public interface IOnOrdinateDimension2 : IOnAnnotation2
	{
		/// <summary>
		/// As ints, x is 0 and y is 1.
		/// </summary>
		public enum DIRECTION
		{
			x,
			y
		}

		/// <summary>
		/// Two stored points give dim_pt_count a value of 2; offset_pt_0 and offset_pt_1 are 10001
		/// and 10002.
		/// </summary>
		public enum POINT_INDEX
		{
			definition_pt_index,
			leader_end_pt_index,
			dim_pt_count,
			text_pivot_pt = 10000,
			offset_pt_0,
			offset_pt_1
		}

		int m_direction
		{
			get;
		}

		double m_kink_offset_0
		{
			get;
		}

		double m_kink_offset_1
		{
			get;
		}

		On2dPoint Dim2dPoint(int point_index);

		On2dPoint Dim2dPoint(int point_index, double default_offset);

		On3dPoint Dim3dPoint(int point_index);

		On3dPoint Dim3dPoint(int point_index, double default_offset);

		int StyleIndex();

		int ImpliedDirection();

		int Direction();

		double KinkOffset(int index);

		void CalcKinkPoints(IOn2dPoint p0, IOn2dPoint p1, int direction, double default_offset, ref On2dPoint k0, ref On2dPoint k1);
	}
}
