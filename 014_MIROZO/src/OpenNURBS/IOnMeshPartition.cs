/*
 * Reports a partition as returned by IOnMesh.Partition(): two max counts, one for vertices and one
 * for triangles, and the m_part array of IOnMeshPart entries.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete]
	public interface IOnMeshPartition {
    
    /// <include file='IOnMeshPartition.xml' path='members/property_get_partition_max_vertex_count/item' />
		int m_partition_max_vertex_count {get;}
  
    /// <include file='IOnMeshPartition.xml' path='members/property_get_partition_max_triangle_count/item' />
		int m_partition_max_triangle_count {get;}
		
	/// <include file='IOnMeshPartition.xml' path='members/property_get_m_part/item' />
    IArrayOnMeshPart m_part {get;}

	}

}
