/*
 * Describes one entry of a mesh partition: vertex and triangle counts plus two int lookups by
 * position. get_vi is a plain method, and the indexer is emitted under the CLR name fi, so C#
 * callers write part[i].
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  [System.Obsolete("See Rhino.Geometry.MeshPart for equivalent functionality")]
  public interface IOnMeshPart {

    /// <include file='IOnMeshPart.xml' path='members/method_get_vi/item' />
    int get_vi (int index1);

    /// <include file='IOnMeshPart.xml' path='members/indexer_get_fi/item' />
    [System.Runtime.CompilerServices.IndexerName("fi")]
    int this [int index1] {get;}
  
    /// <include file='IOnMeshPart.xml' path='members/property_get_vertex_count/item' />
    int vertex_count {get;}
  
    /// <include file='IOnMeshPart.xml' path='members/property_get_triangle_count/item' />
    int triangle_count {get;}

  }

}
