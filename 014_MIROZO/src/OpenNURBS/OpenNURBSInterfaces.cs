/*
 * Declares obsolete interface views over brep vertices, trim points, regions, face sides and
 * region topology. A region topology exposes one array of face sides and one of regions. Each
 * region and face side can reach back to its brep and topology. The two array interfaces share one
 * shape: count and capacity, first and last, an indexer, enumeration and archive writing. Boolean
 * returns and parameters are marshaled as one-byte values throughout.
 */
#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
	#region ON_BrepVertex COM interfaces 
	[System.Obsolete("See Rhino.Geometry.BrepVertex for equivalent functionality")]
	public interface IOnBrepVertex : IOnPoint
	{
		int m_vertex_index { get; }
		/// <summary>
		/// Edge indices come back as an integer array rather than as edge objects.
		/// </summary>
		IArrayint EdgeIndices { get; }
		double m_tolerance { get; }
		OnCOMPONENT_INDEX ComponentIndex();
		On3dPoint Point();
		double Tolerance();
		int EdgeCount();
	}
	#endregion

	#region ON_BrepTrimPoint COM interface
	[System.Obsolete]
	public interface IOnBrepTrimPoint
	{
		IOn2dPoint Point2D { get; }
		double Parameter { get; }
		double Error { get; }
	}
	#endregion

	#region ON_BrepRegion COM interfaces 
	[System.Obsolete("See Rhino.Geometry.BrepRegion for equivalent functionality")]
	public interface IOnBrepRegion : IOnObject
	{
		int m_region_index { get; }
		OnBrep Brep();
		OnBrepRegionTopology RegionTopology();
		OnBrepFaceSide FaceSide(int rfsi);

		/// <summary>
		/// U1 marshals the bool as a single byte rather than the default four-byte Win32 BOOL;
		/// dropping it would change how the value is read across the interop boundary.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsFinite();
		IOnBoundingBox BoundingBox();
		IArrayint FaceSides { get; }
		int m_type { get; }
		IOnBoundingBox m_bbox { get; }

		OnBrep RegionBoundaryBrep(OnBrep brep);
		/// <summary>
		/// The four flags choose which quantities are requested, and rel_tol and abs_tol set the
		/// tolerances; mp is passed by ref so the call can write into the caller's object.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool AreaMassProperties(ref OnMassProperties mp,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bArea,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFirstMoments,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSecondMoments,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bProductMoments,
			double rel_tol,
			double abs_tol);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool VolumeMassProperties(ref OnMassProperties mp,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bVolume,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bFirstMoments,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bSecondMoments,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bProductMoments,
			On3dPoint base_point,
			double rel_tol,
			double abs_tol);

		/// <summary>
		/// bStrictlyInside is marshaled as one byte, like the return value.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsPointInside(IOn3dPoint P, double tolerance,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bStrictlyInside
			);
	}

	[System.Obsolete]
	public interface IOnBrepRegionArray : System.Collections.IEnumerable
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool Write(ref OnBinaryArchive archive);
		uint SizeOf();
		int m_count { get; }
		int m_capacity { get; }
		int Count();
		int Capacity();
		uint SizeOfArray();
		IOnBrepRegion First();
		IOnBrepRegion Last();
		IOnBrepRegion this[int index] { get; }
	}
	#endregion

	#region  ON_BrepFaceSide COM interfaces 
	[System.Obsolete("See Rhino.Geometry.BrepRegionFaceSide for equivalent functionality")]
	public interface IOnBrepFaceSide : IOnObject
	{
		/// <summary>
		/// A face side carries both integer indices (RegionIndex, FaceIndex) and accessors that
		/// return the related objects (Region(), Face()).
		/// </summary>
		int m_faceside_index { get; }
		OnBrep Brep();
		OnBrepRegionTopology RegionTopology();
		OnBrepRegion Region();
		OnBrepFace Face();
		int SurfaceNormalDirection();

		int RegionIndex { get; }
		int FaceIndex { get; }
		int m_srf_dir { get; }
	}

	[System.Obsolete]
	public interface IOnBrepFaceSideArray : System.Collections.IEnumerable
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool Write(ref OnBinaryArchive archive);
		uint SizeOf();
		int m_count { get; }
		int m_capacity { get; }
		int Count();
		int Capacity();
		uint SizeOfArray();
		IOnBrepFaceSide First();
		IOnBrepFaceSide Last();
		IOnBrepFaceSide this[int index] { get; }
	}
	#endregion

	#region ON_BrepRegionTopology COM interfaces 
	[System.Obsolete]
	public interface IOnBrepRegionTopology
	{
		/// <summary>
		/// Both arrays belong to one topology, and Brep() gives access to the brep it describes.
		/// </summary>
		IOnBrepFaceSideArray FaceSideArray { get; }
		IOnBrepRegionArray RegionArray { get; }

		OnBrep Brep();
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsValid();
		/// <summary>
		/// Overload that takes an OnTextLog alongside the plain IsValid().
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IsValid(OnTextLog text_log);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool Write(ref OnBinaryArchive archive);
		uint SizeOf();
	}
	#endregion
}
