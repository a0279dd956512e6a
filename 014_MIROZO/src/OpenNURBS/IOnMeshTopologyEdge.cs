/*
 * Describes a topology edge: an int indexer emitted under the CLR name m_topvi, and an
 * m_topf_count next to an m_topfi int array. Nothing in this interface ties m_topf_count to
 * m_topfi.Length.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.Collections.MeshTopologyEdgeList for equivalent functionality")]
	public interface IOnMeshTopologyEdge {
    
    /// <include file='IOnMeshTopologyEdge.xml'
    /// path='OnMeshTopologyEdgeInterface/PublicConstructors/indexer_get_m_topvi/item' />
    [System.Runtime.CompilerServices.IndexerName("m_topvi")]
    int this [int index1] {get;}
      
    /// <include file='IOnMeshTopologyEdge.xml' path='members/property_get_m_topf_count/item' />
    int m_topf_count {get;}
    
    /// <include file='IOnMeshTopologyEdge.xml' path='members/property_get_m_topfi/item' />
    int[] m_topfi {get;}

  }

}
