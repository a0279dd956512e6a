/*
 * Groups the faces around one topology vertex into edge-connected groups and sorts that vertex's
 * edges into naked and non-manifold ones. Initialize fills these lists on first use, and each
 * property calls it before returning the cached result. SplittedFaceGroups redoes the grouping
 * from scratch and treats the given edges as cuts.
 */
using System.Collections.Generic;
using Rhino.Geometry;

namespace MeshUtilities
{
	internal class VertexNeighborhood
	{
		private readonly Mesh _mesh;
		private readonly int _tvi;
		private List<FaceGroup> _faceGroups;
		private List<int> _nonManifoldEdges;
		private List<int> _nakedEdges;
		private int _edgeCount;

		public VertexNeighborhood(Mesh mesh, int tvi)
		{
			_mesh = mesh;
			_tvi = tvi;

			_faceGroups = null;
			_nonManifoldEdges = null;
			_nakedEdges = null;
			_edgeCount = 0;
		}

		/// <summary>
		/// Edges in splittingEdgeIndices add no links, so two faces joined only across such an edge
		/// fall into different groups; each call builds a new list.
		/// </summary>
		public List<FaceGroup> SplittedFaceGroups(List<int> splittingEdgeIndices)
		{
			var result = new List<FaceGroup>();

			Initialize();

			var groupTool = new GroupTool();

			foreach (var i in _mesh.TopologyVertices.ConnectedFaces(_tvi))
			{
				// Add a connection for the so called "lonely face".
				groupTool.AddConnection(i, i);
			}
			// Point to the next connectedFace.
			foreach (var ei in _mesh.TopologyVertices.ConnectedEdges(_tvi))
			{
				if (splittingEdgeIndices.Contains(ei))
					continue;

				var connectedFaces = _mesh.TopologyEdges.GetConnectedFaces(ei);

				// An edge with n faces gives n-1 links between consecutive faces; for example,
				// three faces give links 0–1 and 1–2.
				for (var i = 0; i < (connectedFaces.Length - 1); i++)
				{
					groupTool.AddConnection(connectedFaces[i], connectedFaces[i + 1]);
				}
			}

			for (var i = 0; i < groupTool.Count; i++)
			{
				var group = groupTool[i];
				// Groups with no faces are left out of the result.
				if (group.Count > 0)
				{
					result.Add(new FaceGroup(group));
				}
			}

			return result;
		}

		private void Initialize()
		{
			// The three lists are assigned together below, so when all of them are non-null the
			// neighbourhood has already been computed.
			if (_faceGroups != null && _nonManifoldEdges != null && _nakedEdges != null)
				return;

			_faceGroups = new List<FaceGroup>();
			_nonManifoldEdges = new List<int>();
			_nakedEdges = new List<int>();

			var groupTool = new GroupTool();

			var connectedEdges = _mesh.TopologyVertices.ConnectedEdges(_tvi);

			foreach (var fi in _mesh.TopologyVertices.ConnectedFaces(_tvi))
			{
				// Add a connection for the so called "lonely face".
				groupTool.AddConnection(fi, fi);
			}

			foreach (var ei in connectedEdges)
			{
				var edgeConnectedFaces = _mesh.TopologyEdges.GetConnectedFaces(ei);

				// Point to the next neighbouring face.
				for (var i = 0; i < (edgeConnectedFaces.Length - 1); i++)
				{
					groupTool.AddConnection(edgeConnectedFaces[i], edgeConnectedFaces[i + 1]);
				}

				#region Border and NonManifold

				// One face marks a naked edge and two mark an interior edge; any other count, zero
				// included, is recorded as non-manifold.
				if (edgeConnectedFaces.Length == 1)
					_nakedEdges.Add(ei);
				else if (edgeConnectedFaces.Length == 2)
				{
					// Not a border or a non-manifold edge.
					continue;
				}
				else
					_nonManifoldEdges.Add(ei);
				#endregion
			}

			// Counts every edge at the vertex, whatever its face count.
			_edgeCount = connectedEdges.Length;

			for (var i = 0; i < groupTool.Count; i++)
			{
				var group = groupTool[i];
				if (group.Count > 0)
				{
					_faceGroups.Add(new FaceGroup(group));
				}
			}
		}

		#region Properties

		public List<FaceGroup> FaceGroups
		{
			get
			{
				Initialize();
				return _faceGroups;
			}
		}

		public List<int> NonManifoldEdges
		{
			get
			{
				Initialize();
				return _nonManifoldEdges;
			}
		}

		public List<int> NakedEdges
		{
			get
			{
				Initialize();
				return _nakedEdges;
			}
		}

		public int EdgeCount
		{
			get
			{
				Initialize();
				return _edgeCount;
			}
		}

		#endregion
	}
}
