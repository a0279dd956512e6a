/*
 * Gives a read-only view of curvature statistics tagged with a curvature_style, plus a Write
 * method that takes its OnBinaryArchive by ref.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete]
	public interface IOnMeshCurvatureStats {

		IOn.curvature_style m_style { get; }

		double m_infinity { get; }
		int m_count_infinite { get; }
		int m_count { get; }
		double m_mode { get; }
		double m_average { get; }
		double m_adev { get; }
		IOnInterval m_range { get; }


		bool Write( ref OnBinaryArchive arg1 );
	}

}
