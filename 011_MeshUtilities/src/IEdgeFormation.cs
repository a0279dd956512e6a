/*
 * Declares the contract for an edge selection on a mesh: its edge indices, whether it closes, and
 * per-ring queries for membership and offset chain lines.
 */
using System.Collections.Generic;
using Rhino.Geometry;
using Rhino.DocObjects;

namespace MeshUtilities
{
	internal interface IEdgeFormation
	{
		Mesh Mesh { get; }
		bool Closed { get; }
		List<int> EdgeIndices { get; }

		int EdgeRingCount { get; }
		bool IsEdgeRingEdgeIndex(int edgeRingIndex, int edgeIndex, ref int connectedVertexIndex);
		List<Line> EdgeRingChainLines(int edgeRingIndex, bool proportionalOffset, double offsetAmount, int refTopVertexIndex);
		List<int> RingEdgeIndices { get; }
	}
}
