/*
 * Presents the topology view that IOnMesh.Topology() returns. m_mesh leads back to an IOnMesh, and
 * m_topv_map is a plain int array. m_topv, m_tope and m_topf hold entries typed by
 * IOnMeshTopologyVertex, IOnMeshTopologyEdge and IOnMeshTopologyFace, declared next to this one.
 * Index-based queries return a vertex point, an edge line or an edge number from two ints, and
 * report whether a vertex, edge or face is hidden. SortVertexEdges comes in a no-argument form and
 * a form taking one topvi.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  /// <summary>
  /// The six Ref methods below set Obsolete's error flag to true, so any call to them through this
  /// interface fails to compile. The same-named methods on IOnMesh only warn.
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.Mesh for equivalent functionality")]
	public interface IOnMeshTopology {
		
		/// <include file='IOnMeshTopology.xml' path='members/property_get_m_mesh/item' />
		IOnMesh m_mesh {get;}
    
		/// <include file='IOnMeshTopology.xml' path='members/property_get_m_topv_map/item' />
		IArrayint m_topv_map {get;}
    
		/// <include file='IOnMeshTopology.xml' path='members/property_get_m_topv/item' />
		IArrayOnMeshTopologyVertex m_topv {get;}
    
		/// <include file='IOnMeshTopology.xml' path='members/property_get_m_tope/item' />
		IArrayOnMeshTopologyEdge m_tope {get;}
    
		/// <include file='IOnMeshTopology.xml' path='members/property_get_m_topf/item' />
		IArrayOnMeshTopologyFace m_topf {get;}

		bool IsValid();

    /// <summary>
    /// Dump takes its OnTextLog by ref, as Dump does on IOnMeshParameters.
    /// </summary>
    void Dump( ref OnTextLog arg1 );

    /// <include file='IOnMeshTopology.xml' path='members/method_TopVertexCount/item' />
		int TopVertexCount();
    
    /// <include file='IOnMeshTopology.xml' path='members/method_TopEdgeCount/item' />
		int TopEdgeCount();
    
    /// <include file='IOnMeshTopology.xml' path='members/method_TopFaceCount/item' />
		int TopFaceCount();
    
    /// <include file='IOnMeshTopology.xml' path='members/method_VertexRef/overload[1]' />
		[System.Obsolete("OnMeshVertexRef is not part of Rhino 6. Use RhinoCommon.", true)]
		OnMeshVertexRef VertexRef(int topv_index);
		
		/// <include file='IOnMeshTopology.xml'
    /// path='OnMeshTopologyInterface/PublicConstructors/VertexRef/overload[2]' />
    [System.Obsolete( "OnMeshVertexRef is not part of Rhino 6. Use RhinoCommon.", true )]
    OnMeshVertexRef VertexRef( IOnCOMPONENT_INDEX ci );
		
		/// <include file='IOnMeshTopology.xml' path='members/method_EdgeRef/overload[1]' />
    [System.Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use RhinoCommon.", true)]
		OnMeshEdgeRef EdgeRef(int tope_index);
    
		/// <include file='IOnMeshTopology.xml'
    /// path='OnMeshTopologyInterface/PublicConstructors/EdgeRef/overload[2]' />
    [System.Obsolete( "OnMeshEdgeRef is not part of Rhino 6. Use RhinoCommon.", true )]
    OnMeshEdgeRef EdgeRef( IOnCOMPONENT_INDEX ci );

    /// <include file='IOnMeshTopology.xml' path='members/method_FaceRef/overload[1]' />
    [System.Obsolete("OnMeshFaceRef is not part of Rhino 6. Use RhinoCommon.", true)]
		OnMeshFaceRef FaceRef(int topf_index);
    
		/// <include file='IOnMeshTopology.xml'
    /// path='OnMeshTopologyInterface/PublicConstructors/FaceRef/overload[2]' />
    [System.Obsolete("OnMeshFaceRef is not part of Rhino 6. Use RhinoCommon.", true)]
    OnMeshFaceRef FaceRef(IOnCOMPONENT_INDEX ci);
    
		/// <include file='IOnMeshTopology.xml' path='members/method_TopVertexPoint/item' />
		On3fPoint TopVertexPoint(int topv_index);
		
		/// <include file='IOnMeshTopology.xml' path='members/method_TopEdgeLine/item' />
		OnLine TopEdgeLine(int tope_index);

		/// <include file='IOnMeshTopology.xml' path='members/method_TopEdge/overload[1]' />
		int TopEdge(int arg1, int arg2);
		
		/// <summary>
		/// The Int32 array is passed without ref, so the callee can write into its elements but
		/// cannot replace the array. The caller therefore allocates it before the call.
		/// </summary>
		bool GetTopFaceVertices(int arg1, Int32[] arg2);

		/// <include file='IOnMeshTopology.xml' path='members/method_SortVertexEdges/overload[1]' />
		bool SortVertexEdges();
		
		/// <include file='IOnMeshTopology.xml' path='members/method_SortVertexEdges/overload[2]' />
		bool SortVertexEdges(int topvi);
		
		/// <include file='IOnMeshTopology.xml' path='members/method_TopVertexIsHidden/item' />
		bool TopVertexIsHidden(int topvi);
		
		/// <include file='IOnMeshTopology.xml' path='members/method_TopEdgeIsHidden/item' />
		bool TopEdgeIsHidden(int topei);
		
		/// <include file='IOnMeshTopology.xml' path='members/method_TopFaceIsHidden/item' />
		bool TopFaceIsHidden(int topfi);


	}
}
