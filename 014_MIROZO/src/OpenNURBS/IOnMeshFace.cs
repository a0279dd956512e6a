/*
 * Gives a mesh face view whose int indexer is emitted under the CLR name vi, alongside triangle,
 * quad and int-argument validity checks.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.MeshFace for equivalent functionality")]
  public interface IOnMeshFace {
    /// <include file='IOnMeshFace.xml' path='members/indexer_get_m_vi/item' />
    [System.Runtime.CompilerServices.IndexerName("vi")]
		int this[int index1] {get;}
      
    bool IsTriangle();
    
    bool IsQuad();

    bool IsValid(int arg1);
	}
	
}
