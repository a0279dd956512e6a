using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
    /// <summary>
    /// Caches, for each topology edge, whether it is a boundary edge under ngon rules. This is an
    /// open edge, a non-manifold edge, an edge between non-ngon faces or different ngons, or an
    /// edge on an ngon's outline.
    /// </summary>
    class NgonMeshHelper
    {
        Mesh _mesh;
        /// <summary>
        /// One for each mesh topology edge
        /// </summary>
        bool[] _boundaryEdge;
        /// <summary>
        /// Pre-calculate the mesh topology edges that are boundary edges
        /// for each ngon (stop at boundary between two ngons).
        /// </summary>
        /// <param name="mesh"></param>
        public NgonMeshHelper(Mesh mesh)
        {
            _mesh = mesh;
            bool[] alreadyDone = new bool[_mesh.Ngons.Count];
            _boundaryEdge = new bool[_mesh.TopologyEdges.Count];

            for (int ii = 0; ii < _mesh.TopologyEdges.Count; ii++)
            {
                // Flags can already be set by an earlier ngon's outline pass, and those edges are
                // skipped.
                if (!_boundaryEdge[ii])
                { // Can be set true by previous tri or ngon
                    if (_mesh.TopologyEdges.GetConnectedFaces(ii).Length == 1)
                    {
                        _boundaryEdge[ii] = true;
                    }
                    else
                    {
                        if (_mesh.TopologyEdges.GetConnectedFaces(ii).Length == 2)
                        {
                            bool connectsToNgon;
                            // An edge inside a single ngon is not a boundary itself. That ngon's
                            // outline edges are marked once, and alreadyDone stops the ngon being
                            // walked again.
                            List<int> ngonIndices = Utilities.ConnectedNgonIndices(_mesh, ii, out connectsToNgon);
                            if (!connectsToNgon)
                            {
                                _boundaryEdge[ii] = true;
                            }
                            else
                            {
                                if (ngonIndices.Count != 1)
                                {
                                    _boundaryEdge[ii] = true;
                                }
                                else
                                {
                                    if (!alreadyDone[ngonIndices[0]])
                                    {
                                        uint[] vertexIndices = _mesh.Ngons[ngonIndices[0]].BoundaryVertexIndexList();
                                        // Consecutive pairs are visited, including the edge from
                                        // the last vertex back to the first.
                                        for (int jj = 0; jj < vertexIndices.Length; jj++)
                                        {
                                            int topIndex0 = _mesh.TopologyVertices.TopologyVertexIndex((int)vertexIndices[jj]);
                                            int topIndex1 = _mesh.TopologyVertices.TopologyVertexIndex((int)vertexIndices[(jj + 1) % vertexIndices.Length]);
                                            int edgeIndex = _mesh.TopologyEdges.GetEdgeIndex(topIndex0, topIndex1);
                                            _boundaryEdge[edgeIndex] = true;
                                        }
                                        alreadyDone[ngonIndices[0]] = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            _boundaryEdge[ii] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Given a topology vertex, find "ngon-boundary" edges (ie, those that point
        /// to a single face, a unconnected mesh seam (two faces, but not indicated
        /// by an ngon, or a face that is connected only to an ngon, but to nothing
        /// else)).
        /// </summary>
        /// <param name="topVertexIndex"></param>
        /// <returns></returns>
        public List<int> BoundaryEdges(int topVertexIndex)
        {
            List<int> rc = new List<int>();
            foreach (int ei in _mesh.TopologyVertices.ConnectedEdges(topVertexIndex))
            {
                if (IsBoundaryEdge(ei))
                {
                    rc.Add(ei);
                }
            }
            return rc;
        }
        /// <summary>
        /// Generata a boundary edge from a connecting vertex
        /// </summary>
        /// <param name="topVertexIndex"></param>
        /// <param name="startEdgeIndex"></param>
        /// <param name="startFaceIndex"></param>
        /// <returns></returns>
        public int NextBoundaryEdge(int topVertexIndex, int startEdgeIndex, int startFaceIndex)
        {
            List<int> connectingFaceIndices, connectingEdgeIndices;
            // A ringEdge of -1 lets the walk go around the vertex from the start face. The first
            // boundary edge met wins, and -1 is returned if none is found.
            Utilities.ConnectingFacesAndEdges(_mesh, topVertexIndex,
                startEdgeIndex, -1, startFaceIndex,
                out connectingFaceIndices, out connectingEdgeIndices);
            foreach (int ei in connectingEdgeIndices)
            {
                if (IsBoundaryEdge(ei))
                {
                    return ei;
                }
            }
            return -1;
        }
        public Mesh Mesh { get { return _mesh; } }
        /// <summary>
        /// Find all NgonMeshEdges that share this sharing a topology vertex
        /// from a starting topology edge; full ngon edge treatment begins
        /// at this point
        /// </summary>
        /// <param name="topVertexIndex"></param>
        /// <param name="ignoreEdgeIndex"></param>
        /// <returns></returns>
        public List<NgonMeshEdge> GetEdges(int topVertexIndex, int ignoreEdgeIndex, double cornerAngleTolDeg)
        {
            if ((topVertexIndex < 0) || (topVertexIndex >= _mesh.TopologyVertices.Count))
            {
                throw new ArgumentException("Invalid vertex argument");
            }
            int[] connectedEdgeIndices = _mesh.TopologyVertices.ConnectedEdges(topVertexIndex);
            List<NgonMeshEdge> boundaryEdges = new List<NgonMeshEdge>();
            foreach (int edgeIndex in connectedEdgeIndices)
            {
                if (IsBoundaryEdge(edgeIndex))
                {
                    if (edgeIndex != ignoreEdgeIndex)
                    {
                        // Each boundary edge at the vertex becomes a full run. Runs that extend to
                        // the same end vertices and end edges are kept only once, in either
                        // direction.
                        NgonMeshEdge edge = NgonMeshEdge.Create(this, edgeIndex, topVertexIndex, cornerAngleTolDeg);
                        if (!Utilities.Contains(boundaryEdges, edge, false))
                        {
                            boundaryEdges.Add(edge);
                        }
                    }
                }
            }
            return boundaryEdges;
        }
        /// <summary>
        /// Is this edge a boundary edge by NgonMeshEdge rules?
        /// </summary>
        /// <param name="edgeIndex"></param>
        /// <returns></returns>
        public bool IsBoundaryEdge(int edgeIndex)
        {
            return _boundaryEdge[edgeIndex];
        }
    }
}
