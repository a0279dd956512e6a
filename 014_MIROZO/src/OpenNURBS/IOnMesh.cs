/*
 * Exposes a mesh on top of IOnGeometry as a read-only contract: vertex, face, normal, texture,
 * colour and curvature arrays; counts and Has* checks; closed and manifold tests; area and volume
 * measures with mass properties; and hidden-state queries. Every property has only a getter, so
 * data flows out of the mesh. Results with several parts come back through ref parameters, such as
 * error_estimate, area, volume, pbIsOriented, or the OnMassProperties and OnMeshCurvatureStats
 * arguments. Topology(), Partition() and MeshParameters() return the IOnMeshTopology,
 * IOnMeshPartition and IOnMeshParameters views declared next to this one, and
 * IOnMeshTopology.m_mesh leads back to an IOnMesh.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS {

  /// <summary>
  /// This Obsolete attribute has a message and no error flag, so callers get a compiler warning,
  /// not an error. The VertexRef, EdgeRef and FaceRef methods below pass false explicitly and only
  /// warn, while their same-named counterparts on IOnMeshTopology break the build. In the
  /// AreaMassProperties and VolumeMassProperties overloads, each longer list adds one more bool to
  /// the one before it, and the longest volume overload ends with a base_point. IndexerName gives
  /// the int indexer the CLR name m_packed_tex_domain, but C# callers still write mesh[i].
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.Mesh for equivalent functionality")]
  public interface IOnMesh : IOnGeometry {

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_V/item'/>
    IOn3fPointArray m_V {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_F/item'/>
    IArrayOnMeshFace m_F {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_N/item'/>
    IOn3fVectorArray m_N {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_FN/item'/>
    IOn3fVectorArray m_FN {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_Ttag/item'/>
    IOnMappingTag m_Ttag {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_T/item'/>
    IOn2fPointArray m_T {get;}

		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/m_TC/item'/>
		IArrayOnTextureCoordinates m_TC { get; }

    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_S/item'/>
    IOn2dPointArray m_S {get;}
    
	  /// <include file='IOnMesh.xml' path='OnMeshInterface/PublicConstructors/m_srf_scale/item'/>
	  double get_m_srf_scale(int index1);
	  
	  /// <include file='IOnMesh.xml' path='OnMeshInterface/PublicConstructors/m_packed_tex_domain/item'/>
	  [System.Runtime.CompilerServices.IndexerName("m_packed_tex_domain")]
	  IOnInterval this [int index1] {get;}
	  
	  /// <include file='IOnMesh.xml' path='OnMeshInterface/PublicConstructors/m_packed_tex_rotate/item'/>
	  bool m_packed_tex_rotate {get;}

		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/m_K/item'/>
		IArrayOnSurfaceCurvature m_K { get; }

    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_Ctag/item'/>
    IOnMappingTag m_Ctag {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_C/item'/>
    IArrayOnColor m_C {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_H/item'/>
    IArraybool m_H {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_hidden_count/item'/>
    int m_hidden_count {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/m_parent/item'/>
    IOnObject m_parent {get;}
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VertexRef/overload[0]'/>
    [System.Obsolete("OnMeshVertexRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshVertexRef VertexRef(int mesh_V_index);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VertexRef/overload[1]'/>
    [System.Obsolete("OnMeshVertexRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshVertexRef VertexRef(IOnCOMPONENT_INDEX ci);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/EdgeRef/overload[0]'/>
    [System.Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshEdgeRef EdgeRef(int tope_index);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/EdgeRef/overload[1]'/>
    [System.Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshEdgeRef EdgeRef(IOnCOMPONENT_INDEX ci);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/FaceRef/overload[0]'/>
    [System.Obsolete("OnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshFaceRef FaceRef(int mesh_F_index);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/FaceRef/overload[1]'/>
    [System.Obsolete("OnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
    OnMeshFaceRef FaceRef(IOnCOMPONENT_INDEX ci);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/MeshComponent/item'/>
    OnGeometry MeshComponent(IOnCOMPONENT_INDEX ci);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VertexCount/item'/>
    int VertexCount();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/FaceCount/item'/>
    int FaceCount();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/QuadCount/item'/>
    int QuadCount();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/TriangleCount/item'/>
    int TriangleCount();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasVertexNormals/item'/>
    bool HasVertexNormals();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasFaceNormals/item'/>
    bool HasFaceNormals();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasTextureCoordinates/item'/>
    bool HasTextureCoordinates();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasSurfaceParameters/item'/>
    bool HasSurfaceParameters();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasPrincipalCurvatures/item'/>
    bool HasPrincipalCurvatures();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasVertexColors/item'/>
    bool HasVertexColors();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HiddenVertexCount/item'/>
    int HiddenVertexCount();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/GetCurvatureStats/item'/>
    bool GetCurvatureStats(IOn.curvature_style arg1,ref OnMeshCurvatureStats arg2);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/MeshParameters/item'/>
    IOnMeshParameters MeshParameters();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasCachedTextureCoordinates/item'/>
    bool HasCachedTextureCoordinates();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/CachedTextureCoordinates/item'/>
    IOnTextureCoordinates CachedTextureCoordinates(ref System.Guid mapping_id);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/IsClosed/item'/>
    bool IsClosed();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/IsManifold/overload[0]'/>
    bool IsManifold(bool bTopologicalTest);

		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/IsManifold/overload[1]' />
		bool IsManifold( bool bTopologicalTest, ref bool pbIsOriented );
    
		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/IsManifold/overload[2]' />
		bool IsManifold( bool bTopologicalTest, ref bool pbIsOriented, ref bool pbHasBoundary );
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Area/overload[0]'/>
    double Area();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Area/overload[1]'/>
    double Area(ref double error_estimate);
    
		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/AreaCentroid/overload[0]' />
		On3dPoint AreaCentroid();

		/// <include file='IOnMesh.xml'
		/// path='OnMeshInterface/PublicConstructors/AreaCentroid/overload[1]' />
		On3dPoint AreaCentroid(ref double area);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/AreaMassProperties/overload[0]'/>
    bool AreaMassProperties(ref OnMassProperties mp);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/AreaMassProperties/overload[1]'/>
    bool AreaMassProperties(ref OnMassProperties mp,bool bArea);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/AreaMassProperties/overload[2]'/>
    bool AreaMassProperties(ref OnMassProperties mp,bool bArea,bool bFirstMoments);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/AreaMassProperties/overload[3]'/>
    bool AreaMassProperties(ref OnMassProperties mp,bool bArea,bool bFirstMoments,
    bool bSecondMoments);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/AreaMassProperties/overload[4]'/>
    bool AreaMassProperties(ref OnMassProperties mp,bool bArea,bool bFirstMoments,
    bool bSecondMoments,bool bProductMoments);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Volume/overload[0]'/>
    double Volume();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Volume/overload[1]'/>
    double Volume(IOn3dPoint base_point);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Volume/overload[2]'/>
    double Volume(IOn3dPoint base_point, ref double error_estimate);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeCentroid/overload[0]'/>
    On3dPoint VolumeCentroid();

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeCentroid/overload[1]'/>
    On3dPoint VolumeCentroid(IOn3dPoint base_point);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeCentroid/overload[2]'/>
    On3dPoint VolumeCentroid(IOn3dPoint base_point, ref double volume);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[0]'/>
    bool VolumeMassProperties(ref OnMassProperties mp);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[1]'/>
    bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[2]'/>
    bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume,
      bool bFirstMoments);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[3]'/>
    bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume,
      bool bFirstMoments, bool bSecondMoments);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[4]'/>
    bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments,
      bool bSecondMoments,bool bProductMoments);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VolumeMassProperties/overload[5]'/>
    bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments,
      bool bSecondMoments, bool bProductMoments, IOn3dPoint base_point);

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/VertexIsHidden/item'/>
    bool VertexIsHidden(int meshvi);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/FaceIsHidden/item'/>
    bool FaceIsHidden(int meshfi);
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Topology/item'/>
    IOnMeshTopology Topology();
    
    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/Partition/item'/>
    IOnMeshPartition Partition();

    /// <include file='IOnMesh.xml'
    /// path='OnMeshInterface/PublicConstructors/HasPackedTextureRegion/item'/>
    bool HasPackedTextureRegion();
	}
}
