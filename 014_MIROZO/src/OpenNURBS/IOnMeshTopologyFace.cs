/*
 * Describes a topology face with two int lookups. get_m_topei is a method returning int, while the
 * indexer returns sbyte under the CLR name m_reve, so its values lie between -128 and 127. Unlike
 * IOnMeshFace.IsValid(int), IsValid here takes no argument.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.Collections.MeshFaceList for equivalent functionality")]
	public interface IOnMeshTopologyFace {
    
    /// <include file='IOnMeshTopologyFace.xml' path='members/method_get_m_topei/item' />
    int get_m_topei (int index1);
  
    /// <include file='IOnMeshTopologyFace.xml'
    /// path='OnMeshTopologyFaceInterface/PublicConstructors/indexer_get_m_reve/item' />
    [System.Runtime.CompilerServices.IndexerName("m_reve")]
    sbyte this [int index1] {get;}
  
    /// <include file='IOnMeshTopologyFace.xml' path='members/IsTriangle/item' />
    bool IsTriangle();
    
    /// <include file='IOnMeshTopologyFace.xml' path='members/IsQuad/item' />
    bool IsQuad();
    
    /// <include file='IOnMeshTopologyFace.xml' path='members/IsValid/item' />
    bool IsValid();

	}

}
