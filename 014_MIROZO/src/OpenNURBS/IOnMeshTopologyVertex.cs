/*
 * Describes a topology vertex as two read-only count-and-array pairs: m_tope_count with m_topei,
 * and m_v_count with m_vi. Nothing in this interface ties either count to its array's Length.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.Collections.MeshTopologyVertexList for equivalent functionality")]
	public interface IOnMeshTopologyVertex {
    
    /// <include file='IOnMeshTopologyVertex.xml' path='members/property_get_m_tope_count/item' />
    int m_tope_count {get;}
    
    /// <include file='IOnMeshTopologyVertex.xml' path='members/property_get_m_topei/item' />
    int[] m_topei {get;}
    
    /// <include file='IOnMeshTopologyVertex.xml' path='members/property_get_m_v_count/item' />
    int m_v_count {get;}
    
    /// <include file='IOnMeshTopologyVertex.xml' path='members/property_get_m_vi/item' />
    int[] m_vi {get;}

  }

}
