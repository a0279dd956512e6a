/*
 * Exposes meshing settings through getters: flags, tolerances, edge-length limits, grid counts and
 * angles, texture range and face type. It also offers Dump into an OnTextLog, Compare against
 * another instance and Write into an OnBinaryArchive.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.MeshParameters for equivalent functionality")]
  public interface IOnMeshParameters {

    /// <summary>
    /// Every setting here has only a getter, so code that holds just this interface cannot change
    /// the values.
    /// </summary>
    bool m_bCustomSettings {get;}
    bool m_bComputeCurvature {get;}
    bool m_bSimplePlanes {get;}
    bool m_bRefine {get;}
    bool m_bJaggedSeams {get;}
    int m_texture_range {get;}
    double m_tolerance {get;}
    double m_relative_tolerance {get;}
    double m_min_tolerance {get;}
    double m_min_edge_length {get;}
    double m_max_edge_length {get;}
    double m_grid_aspect_ratio {get;}
    int m_grid_min_count {get;}
    int m_grid_max_count {get;}
    double m_grid_angle {get;}
    double m_grid_amplification {get;}
    double m_refine_angle {get;}
    int m_face_type {get;}
    
		void Dump( ref OnTextLog test_log );

		/// <summary>
		/// Compare takes another IOnMeshParameters and returns an int.
		/// </summary>
		int Compare( IOnMeshParameters arg1 );

		bool Write( ref OnBinaryArchive arg1 );
	}
	
}
