using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
    /// <summary>
    /// A run of one or more connected topology edges along an ngon boundary, with the faces on both
    /// sides and the guide ("stick") edges crossing from each side. Arrays of length 2 are indexed
    /// by side, 0 or 1, and -1 stands for "none" in every index field.
    /// </summary>
    class NgonMeshEdge
    {
        /// <summary>
        /// The mesh this edge is a part of
        /// </summary>
        Mesh _mesh;
        /// <summary>
        /// One or more constituent mesh edge indices
        /// </summary>
        List<int> _edgeIndices;
        /// <summary>
        /// Two or more constituent mesh topological vertex indices, in
        /// the same order as the edges
        /// </summary>
        List<int> _topVertexIndices;
        /// <summary>
        /// Two lists of face indices, both the same length as that of
        /// _edgeIndices.  These face indices indicate the 2 faces the
        /// constituents _edgeIndices are adjacent (where possible)
        /// </summary>
        List<int>[] _faceIndices;
        /// <summary>
        /// Two "start" edges (1 for each side) which if exists, are the edges
        /// tangent (~in-line with) the _edgeIndices.  So _startRingEdgeIndex[0]
        /// is a boundary edge in _faceIndices[0][0] tangent to edge _edgeIndices[0]
        /// </summary>
        int[] _startRingEdgeIndices;
        /// <summary>
        /// Likewise for the last edge
        /// </summary>
        int[] _endRingEdgeIndices;
        /// <summary>
        /// Two lists of edges that "graphically" separate the ngon regions
        /// </summary>
        List<NgonMeshStickEdge>[] _stickEdges;
        /// <summary>
        /// List of face indices that contain a _stickEdge setis
        /// </summary>
        List<int>[] _connectedFaceIndices;
        /// <summary>
        /// Private ctor
        /// </summary>
        /// <param name="mesh"></param>
        private NgonMeshEdge(Mesh mesh)
        {
            // Ring edge indices start at -1 so a missing ring edge is told apart from edge 0.
            _mesh = mesh;
            _edgeIndices = new List<int>();
            _topVertexIndices = new List<int>();
            _faceIndices = new List<int>[2] { new List<int>(), new List<int>() };
            _startRingEdgeIndices = new int[] { -1, -1 };
            _endRingEdgeIndices = new int[] { -1, -1 };
            _stickEdges = new List<NgonMeshStickEdge>[2] { new List<NgonMeshStickEdge>(), new List<NgonMeshStickEdge>() };
            _connectedFaceIndices = new List<int>[2] { new List<int>(), new List<int>() };
        }
        internal int StartRingEdgeIndex(int side) { return _startRingEdgeIndices[side]; }
        internal int EndRingEdgeIndex(int side) { return _endRingEdgeIndices[side]; }
        internal List<NgonMeshStickEdge> StickEdges(int side) { return _stickEdges[side]; }
        /// <summary>
        /// Compute _stickEdges
        /// </summary>
        /// <param name="meshHelper"></param>
        private void GenerateRingEdges(NgonMeshHelper meshHelper, int side)
        {
            // Stick edges are built only when both ends have a ring edge on this side. With no
            // ring edge at either end and no faces on this side, nothing is added.
            if (StartRingEdgeIndex(side) >= 0 && EndRingEdgeIndex(side) >= 0)
            {
                _stickEdges[side].Add(new NgonMeshStickEdge(StartTopVertexIndex, StartRingEdgeIndex(side), ComputeTangent(side, 0)));
                Utilities.AddIfNotIncluded(_connectedFaceIndices[side], StartFaceIndex(side));
                List<int> connectingFaceIndices, connectingEdgeIndices;
                // A -1 face on this side means the run touches an open boundary here, which has no
                // handling yet and throws.
                if (_faceIndices[side].Exists(fi => (fi == -1)))
                {
                    // One side is the start or end edge is a boundary edge
                    throw new NotImplementedException("This case in GenerateRingEdges is not implemented (1)");
                }
                else
                {
                    if (Utilities.ConnectingFacesAndEdges(_mesh,
                        StartTopVertexIndex, StartEdgeIndex, StartRingEdgeIndex(side), StartFaceIndex(side),
                        out connectingFaceIndices, out connectingEdgeIndices))
                    {
                        // The connecting edges come back ordered from the start edge toward the
                        // ring edge. Reversing them makes the stick edges run from the ring edge
                        // inward, so the list stays in walking order.
                        connectingEdgeIndices.Reverse();
                        connectingFaceIndices.Reverse();
                        foreach (int ei in connectingEdgeIndices)
                        {
                            Utilities.AddIfNotIncluded(_stickEdges[side], new NgonMeshStickEdge(StartTopVertexIndex, ei, ComputeTangent(side, 0)));
                        }
                        foreach (int fi in connectingFaceIndices)
                        {
                            Utilities.AddIfNotIncluded(_connectedFaceIndices[side], fi);
                        }
                    }
                    else { throw new Exception("Internal error in GenerateRingEdges (1)"); }
                }
                // Only interior vertices are visited here. Index 0 and the last index are handled
                // by the start and end blocks around this loop.
                for (int ii = 1; ii < _topVertexIndices.Count - 1; ii++)
                {
                    if (Utilities.ConnectingFacesAndEdges(_mesh,
                        _topVertexIndices[ii], _edgeIndices[ii - 1], _edgeIndices[ii], _faceIndices[side][ii - 1],
                        out connectingFaceIndices, out connectingEdgeIndices))
                    {
                        foreach (int ei in connectingEdgeIndices)
                        {
                            Utilities.AddIfNotIncluded(_stickEdges[side], new NgonMeshStickEdge(_topVertexIndices[ii], ei, ComputeTangent(side, ii)));
                        }
                        Utilities.AddIfNotIncluded(_connectedFaceIndices[side], _faceIndices[side][ii - 1]);
                        foreach (int fi in connectingFaceIndices)
                        {
                            Utilities.AddIfNotIncluded(_connectedFaceIndices[side], fi);
                        }
                    }
                    else { throw new Exception("Internal error in GenerateRingEdges (1)"); }
                }
                // The end vertex is handled after the interior loop so the stick edges stay in
                // start-to-end order, which EdgeRingChainLines relies on.
                if (Utilities.ConnectingFacesAndEdges(_mesh,
                        EndTopVertexIndex, EndEdgeIndex, EndRingEdgeIndex(side), EndFaceIndex(side),
                        out connectingFaceIndices, out connectingEdgeIndices))
                {
                    foreach (int ei in connectingEdgeIndices)
                    {
                        Utilities.AddIfNotIncluded(_stickEdges[side], new NgonMeshStickEdge(EndTopVertexIndex, ei, ComputeTangent(side, _topVertexIndices.Count - 1)));
                    }
                    foreach (int fi in connectingFaceIndices)
                    {
                        Utilities.AddIfNotIncluded(_connectedFaceIndices[side], fi);
                    }
                }
                else { throw new Exception("Internal error in GenerateRingEdges (1)"); }

                // The end ring edge is added last. AddIfNotIncluded keeps it from being added
                // twice when the connecting edges already held it.
                Utilities.AddIfNotIncluded(_stickEdges[side],
                    new NgonMeshStickEdge(EndTopVertexIndex, EndRingEdgeIndex(side), ComputeTangent(side, _topVertexIndices.Count - 1)));
                Utilities.AddIfNotIncluded(_connectedFaceIndices[side], EndFaceIndex(side));
            }
            else
            {
                if (StartRingEdgeIndex(side) < 0 && EndRingEdgeIndex(side) < 0)
                {
                    // No ring edge on either end
                    if (_faceIndices[side].Exists(fi => (fi != -1)))
                    {
                        // Oops, but we've got a face indicated...
                        throw new NotImplementedException("This case in GenerateRingEdges is not implemented (2)");
                    }
                }
                else
                {
                    // Some boundary edge connecting at one end but not the other
                    throw new NotImplementedException("This case in GenerateRingEdges is not implemented (3)");
                }
            }
        }
        /// <summary>
        /// Uses the face normal to generate an edge tangent
        /// </summary>
        /// <param name="index">index of edge on side, where zero is the start</param>
        /// <returns></returns>
        private Vector3d EdgeTangent(int side, int index)
        {
            // A side with no face (-1) gives a zero tangent, so it adds nothing when tangents are
            // averaged.
            int fi = _faceIndices[side][index];
            if (fi == -1) return Vector3d.Zero;
            int ei = _edgeIndices[index];
            Line iLine = _mesh.TopologyEdges.EdgeLine(ei);
            Vector3d normal = Utilities.FaceNormal(_mesh, fi, true);
            Point3d faceCenter = _mesh.Faces.GetFaceCenter(fi);
            Point3d lineCenter = iLine.BoundingBox.Center;
            // The cross product of the face normal and the edge direction lies in the face plane
            // and is perpendicular to the edge. It is flipped so that it points toward the face
            // centre, into the face.
            Vector3d rc = Vector3d.CrossProduct(normal, iLine.UnitTangent);
            if (rc * (faceCenter - lineCenter) < 0d)
            {
                rc.Reverse();
            }
            // A degenerate edge or normal leaves a zero-length vector, and zero is returned in
            // that case.
            if (!rc.Unitize()) return Vector3d.Zero;
            return rc;
        }
        /// <summary>
        /// Computes the NgonMeshStickEdge tangent at the specified vertex
        /// </summary>
        /// <param name="index">index of the reciprocal topological vertex
        ///  index</param>
        /// <returns></returns>
        private Vector3d ComputeTangent(int side, int index)
        {
            // At the two ends the tangent follows the ring edge, oriented away from the end
            // vertex. Interior vertices average the inward tangents of the two edges that meet
            // there.
            if (index == 0)
            {
                int ei = StartRingEdgeIndex(side);
                if (ei >= 0)
                {
                    Line rhLine = Utilities.OrientedEdgeLine(_mesh, ei, StartTopVertexIndex);
                    return rhLine.UnitTangent;
                }
            }
            else
            {
                if (index == _topVertexIndices.Count - 1)
                {
                    int ei = EndRingEdgeIndex(side);
                    if (ei >= 0)
                    {
                        Line rhLine = Utilities.OrientedEdgeLine(_mesh, ei, EndTopVertexIndex);
                        return rhLine.UnitTangent;
                    }
                }
                else
                { // Average adjacent edge tangents
                    // Opposite tangents sum to zero and fail Unitize, so a fold back on itself
                    // returns Vector3d.Zero.
                    Vector3d rc = EdgeTangent(side, index-1) + EdgeTangent(side, index);
                    if (rc.Unitize())
                    {
                        return rc;
                    }
                }
            }
            return Vector3d.Zero;
        }
        /// <summary>
        /// Does this ngon surface region include the specieifed face index?
        /// </summary>
        /// <param name="faceIndex"></param>
        /// <returns></returns>
        internal bool IsConnectedFace(int faceIndex)
        {
            // The non-short-circuit | is harmless here because both operands are plain Contains
            // calls.
            return (_connectedFaceIndices[0].Contains(faceIndex) |
                _connectedFaceIndices[1].Contains(faceIndex));
        }
        /// <summary>
        /// Copy Ctor
        /// </summary>
        /// <param name="source"></param>
        private NgonMeshEdge(NgonMeshEdge source)
            : this(source._mesh)
        {
            _edgeIndices.AddRange(source._edgeIndices);
            _topVertexIndices.AddRange(source._topVertexIndices);
            _faceIndices[0].AddRange(source._faceIndices[0]);
            _faceIndices[1].AddRange(source._faceIndices[1]);
            _startRingEdgeIndices[0] = source._startRingEdgeIndices[0];
            _startRingEdgeIndices[1] = source._startRingEdgeIndices[1];
            _endRingEdgeIndices[0] = source._endRingEdgeIndices[0];
            _endRingEdgeIndices[1] = source._endRingEdgeIndices[1];
            _stickEdges[0].AddRange(source._stickEdges[0]);
            _stickEdges[1].AddRange(source._stickEdges[1]);
            _connectedFaceIndices[0].AddRange(source._connectedFaceIndices[0]);
            _connectedFaceIndices[1].AddRange(source._connectedFaceIndices[1]);
        }
        /// <summary>
        /// Generate the middle chain of lines starting and ending in the selected edge, but continuing in
        /// the "in-line" edges.  This is for "walking" the edge perpendicular to its axis.
        /// </summary>
        /// <param name="proportionalOffset"></param>
        /// <param name="offsetAmount"></param>
        /// <returns></returns>
        internal List<Line> EdgeRingChainLines(int side, bool proportionalOffset, double offsetAmount)
        {
            var result = new List<Line>();
            var stickEdges = StickEdges(side);
            // Each pair of consecutive stick edges gives one guide line. A list with n sticks
            // gives at most n-1 lines, and none for 0 or 1 stick.
            for (int ii = 0; ii < stickEdges.Count - 1; ii++)
            {
                var ss = stickEdges[ii];
                var ee = stickEdges[ii + 1];
                Line ll = Line.Unset;
                // A pair is skipped when either stick has no edge (-1), so the result can hold
                // fewer lines than there are pairs.
                if (ss.EdgeIndex >= 0 && ee.EdgeIndex >= 0)
                {
                    var es = new Utilities.EdgeSplitArgs(_mesh, ss.EdgeIndex, ss.StartTopVertexIndex);
                    var ee2 = new Utilities.EdgeSplitArgs(_mesh, ee.EdgeIndex, ee.StartTopVertexIndex);
                    es.MeasurementDirection = ss.Tangent;
                    ee2.MeasurementDirection = ee.Tangent;
                    // Both ends use the same offset so the guide line keeps a constant distance,
                    // or a constant proportion, from the run.
                    if (proportionalOffset)
                    {
                        es.ProportionalDistance = offsetAmount;
                        ee2.ProportionalDistance = offsetAmount;
                    }
                    else
                    {
                        es.AbsoluteDistance = offsetAmount;
                        ee2.AbsoluteDistance = offsetAmount;
                    }
                    ll.From = es.SplitPoint;
                    ll.To = ee2.SplitPoint;
                    result.Add(ll);
                }
            }
            return result;
        }
        /// <summary>
        /// One line per pair of adjacent topology vertices
        /// </summary>
        public List<Line> Lines
        {
            get
            {
                List<Line> rc = new List<Line>();
                // Gives one line per edge, so a run of k edges with k+1 vertices yields k lines.
                for (int ii = 0; ii < _topVertexIndices.Count - 1; ii++)
                {
                    rc.Add(Utilities.GetLine(_mesh, _topVertexIndices[ii], _topVertexIndices[ii + 1]));
                }
                return rc;
            }
        }
        /// <summary>
        /// List of topology edge indices
        /// </summary>
        public List<int> EdgeIndices { get { return _edgeIndices; } }
        /// <summary>
        /// Index of the starting topology vertex
        /// </summary>
        public int StartTopVertexIndex { get { return _topVertexIndices[0]; } }
        /// <summary>
        /// Index of the ending topology vertex
        /// </summary>
        public int EndTopVertexIndex { get { return _topVertexIndices[_topVertexIndices.Count - 1]; } }
        /// <summary>
        /// Index of starting edge
        /// </summary>
        public int StartEdgeIndex { get { return _edgeIndices[0]; } }
        /// <summary>
        /// Index of ending edge
        /// </summary>
        public int EndEdgeIndex { get { return _edgeIndices[_edgeIndices.Count - 1]; } }
        /// <summary>
        /// start face indices
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public int StartFaceIndex(int side)
        {
            // An out-of-range side or an empty face list returns -1 instead of throwing.
            if ((side < 0) || side >= 2) return -1;
            if (_faceIndices[side].Count < 1) return -1;
            return _faceIndices[side][0];
        }
        /// <summary>
        /// end face indices
        /// </summary>
        /// <param name="side"></param>
        /// <returns></returns>
        public int EndFaceIndex(int side)
        {
            if ((side < 0) || side >= 2) return -1;
            if (_faceIndices[side].Count < 1) return -1;
            return _faceIndices[side][_faceIndices[side].Count - 1];
        }
        /// <summary>
        /// Reverses order of all arrays, swaps _startRingEdge and _endRingEdgeIndices.
        /// </summary>
        public void Reverse()
        {
            // Revers order is important!
            _edgeIndices.Reverse();
            // Reversing the run moves side 0 to the other hand of the walking direction. Flip() at
            // the end swaps the sides back, so each side stays on the same geometric side of the
            // edge.
            _topVertexIndices.Reverse();
            _faceIndices[0].Reverse();
            _faceIndices[1].Reverse();
            // The start and end arrays are swapped by reference. Flip then swaps the entries
            // inside each array by side.
            int[] sw = _startRingEdgeIndices;
            _startRingEdgeIndices = _endRingEdgeIndices;
            _endRingEdgeIndices = sw;
            _stickEdges[0].Reverse();
            _stickEdges[1].Reverse();
            _connectedFaceIndices[0].Reverse();
            _connectedFaceIndices[1].Reverse();
            Flip();
        }
        /// <summary>
        /// Return a reversed copy
        /// </summary>
        /// <returns></returns>
        public NgonMeshEdge Reversed()
        {
            // Reversed works on a copy and leaves this edge unchanged.
            NgonMeshEdge rc = new NgonMeshEdge(this);
            rc.Reverse();
            return rc;
        }
        /// <summary>
        /// swaps _faceIndices[0] and [1], reversing direction of the
        /// connector vectors
        /// </summary>
        public void Flip()
        {
            List<int> tmp = _faceIndices[0];
            _faceIndices[0] = _faceIndices[1];
            _faceIndices[1] = tmp;
            int itmp = _startRingEdgeIndices[0];
            _startRingEdgeIndices[0] = _startRingEdgeIndices[1];
            _startRingEdgeIndices[1] = itmp;
            itmp = _endRingEdgeIndices[0];
            _endRingEdgeIndices[0] = _endRingEdgeIndices[1];
            _endRingEdgeIndices[1] = itmp;
            List<NgonMeshStickEdge> ltmp = _stickEdges[0];
            _stickEdges[0] = _stickEdges[1];
            _stickEdges[1] = ltmp;
            List<int> itmp2 = _connectedFaceIndices[0];
            _connectedFaceIndices[0] = _connectedFaceIndices[1];
            _connectedFaceIndices[1] = itmp2;
        }
        /// <summary>
        /// All of this has to happen after _edgeIndices and
        /// _topVertexIndices are set.
        /// </summary>
        private void GenerateFaceIndices()
        {
            // The seed face pairs come from the first edge. A one-sided edge puts -1 on side 1,
            // and an edge with no faces is treated as corrupt topology.
            int[] seedConnectedFaces = _mesh.TopologyEdges.GetConnectedFaces(_edgeIndices[0]);
            _faceIndices[0].Clear();
            _faceIndices[1].Clear();
            if (seedConnectedFaces.Length >= 2)
            {
                _faceIndices[0].Add(seedConnectedFaces[0]);
                _faceIndices[1].Add(seedConnectedFaces[1]);
            }
            else
            {
                if (seedConnectedFaces.Length >= 1)
                {
                    _faceIndices[0].Add(seedConnectedFaces[0]);
                    _faceIndices[1].Add(-1);
                }
                else
                {
                    throw new Exception("No connected faces for a mesh edge!");
                }
            }
            // For each later vertex, each side's last face is walked around the vertex to the face
            // that touches the next edge. Each list therefore gains one entry per edge.
            for (int ii = 1; ii < _edgeIndices.Count; ii++)
            {
                // Populate _faceIndices[0] (if it can) and _faceIndices[1]
                // at the same time.
                int topVertex = _topVertexIndices[ii];
                int lastEdge = _edgeIndices[ii - 1];
                int currEdge = _edgeIndices[ii];
                var seFaces = new List<int>();
                for (int side = 0; side < 2; side++)
                {
                    // A side whose previous face is -1 is skipped here and filled in by the loop
                    // below.
                    int fi = _faceIndices[side][_faceIndices[side].Count - 1];
                    if (fi >= 0)
                    {
                        List<int> connectingFaceIndices, connectingEdgeIndices;
                        if (Utilities.ConnectingFacesAndEdges(_mesh, topVertex, lastEdge, currEdge, fi,
                            out connectingFaceIndices, out connectingEdgeIndices))
                        {
                            int fi2 = connectingFaceIndices[connectingFaceIndices.Count - 1];
                            _faceIndices[side].Add(fi2);
                            seFaces.Add(fi2);
                        }
                        else
                        {
                            _faceIndices[side].Add(-1);
                        }
                    }
                }
                for (int side = 0; side < 2; side++)
                {
                    // A side that fell behind gets any face on the current edge not already used
                    // by the other side. This keeps both sides on different faces, and -1 is used
                    // when none is left.
                    if (_faceIndices[side].Count < ii + 1)
                    {
                        // None effective from then on... find some random connected faces...
                        var avail = new List<int>(_mesh.TopologyEdges.GetConnectedFaces(currEdge));
                        foreach (int se in seFaces)
                        {
                            avail.Remove(se);
                        }
                        if (avail.Count > 0)
                        {
                            _faceIndices[side].Add(avail[0]);
                            seFaces.Add(avail[0]);
                        }
                        else
                        {
                            _faceIndices[side].Add(-1);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Are these equal (or reversed and equal)
        /// </summary>
        /// <param name="otherEdge"></param>
        /// <returns></returns>
        public bool IsSame(NgonMeshEdge otherEdge, bool bMatchOrientation)
        {
            // Only the end vertices and end edges are compared. Interior edges are not checked.
            if (StartTopVertexIndex == otherEdge.StartTopVertexIndex
                                 && EndTopVertexIndex == otherEdge.EndTopVertexIndex
                                 && StartEdgeIndex == otherEdge.StartEdgeIndex
                                 && EndEdgeIndex == otherEdge.EndEdgeIndex)
            {
                return true;
            }
            // Setting bMatchOrientation to true on the reversed copy stops the recursion after one
            // level.
            return (!bMatchOrientation) && Reversed().IsSame(otherEdge, true);
        }
        /// <summary>
        /// Candidate edges at the start of this edge that are adjacent
        /// to it (in the ngon sense). We do not
        /// iterate on this set of AdjacentEdges, but when comparing candidates we go
        /// to one degree of separation.
        /// </summary>
        /// <param name="ignoreThis"></param>
        /// <returns></returns>
        public List<NgonMeshEdge> AdjacentEdges(NgonMeshEdge ignoreThis, double cornerAngleTolDeg)
        {
            // A new helper is built on every call, which repeats the boundary scan of the whole
            // mesh each time.
            NgonMeshHelper helper = new NgonMeshHelper(_mesh);
            var startCandidates = helper.GetEdges(StartTopVertexIndex, StartEdgeIndex, cornerAngleTolDeg);
            var rc = new List<NgonMeshEdge>();
            foreach (NgonMeshEdge cand in startCandidates)
            {
                // A candidate that begins with this edge's own start edge is this run again and is
                // skipped.
                if (cand.StartEdgeIndex != StartEdgeIndex)
                {
                    if (ignoreThis == null || !cand.IsSame(ignoreThis, false))
                    {
                        if (IsAdjacentTo(cand))
                        {
                            rc.Add(cand);
                        }
                    }
                }
            }
            return rc;
        }
        /// <summary>
        /// Returns a list of all edges that can be covered by this ngon
        /// </summary>
        /// <returns></returns>
        public List<NgonMeshEdge> AdjacentEdges(double cornerAngleTolDeg)
        {
            return AdjacentEdges(null, cornerAngleTolDeg);
        }
        /// <summary>
        /// Is the other edge adjacent to this one at a shared topology vertex?
        /// </summary>
        /// <param name="otherEdge"></param>
        /// <param name="connectingTopVertexIndex">index of adjacent topology vertex, or -1 if not adjacent</param>
        /// <returns></returns>
        public bool IsAdjacentTo(NgonMeshEdge otherEdge, out int connectingTopVertexIndex)
        {
            if (this._mesh != otherEdge._mesh)
            {
                throw new ArgumentException("Ngon edges need to be associated to same mesh");
            }
            // Every case is brought to a shared start vertex by reversing this edge, the other
            // edge, or both, and then the start case is tested. Ends that are not shared give
            // false with -1.
            if (this.StartTopVertexIndex == otherEdge.StartTopVertexIndex)
            {
                // At the start, first, same direction vertex
                if (Utilities.ConnectedFaces(_mesh, StartEdgeIndex, otherEdge.StartEdgeIndex).Length > 0)
                {
                    connectingTopVertexIndex = StartTopVertexIndex;
                    return true;
                }
                else
                {
                    if (Utilities.ConnectedNgons(_mesh, StartEdgeIndex, otherEdge.StartEdgeIndex).Count > 0)
                    {
                        connectingTopVertexIndex = StartTopVertexIndex;
                        return true;
                    }
                    else
                    {
                        connectingTopVertexIndex = -1;
                        return false;
                    }
                }
            }
            else
            {
                if (this.StartTopVertexIndex == otherEdge.EndTopVertexIndex)
                {
                    return IsAdjacentTo(otherEdge.Reversed(), out connectingTopVertexIndex);
                }
                else
                {
                    if (this.EndTopVertexIndex == otherEdge.StartTopVertexIndex)
                    {
                        return this.Reversed().IsAdjacentTo(otherEdge, out connectingTopVertexIndex);
                    }
                    else
                    {
                        if (this.EndTopVertexIndex == otherEdge.EndTopVertexIndex)
                        {
                            return this.Reversed().IsAdjacentTo(otherEdge.Reversed(), out connectingTopVertexIndex);
                        }
                    }
                }
            }
            connectingTopVertexIndex = -1;
            return false;
        }
        /// <summary>
        /// Quick version if you don't need the connecting vertex
        /// </summary>
        /// <param name="otherEdge"></param>
        /// <returns></returns>
        public bool IsAdjacentTo(NgonMeshEdge otherEdge)
        {
            int dummy;
            return IsAdjacentTo(otherEdge, out dummy);
        }
        /// <summary>
        /// Follow the ngon boundary from this topological edge past the given topology vertex
        /// </summary>
        public static List<int> FollowNgonBoundary(NgonMeshHelper ngonMeshHelper, int edgeIndex, int topVertexIndex, int stopBeforeEdgeIndex, double cornerAngleTolDeg)
        {
            Mesh mesh = ngonMeshHelper.Mesh;
            // Follows the boundary one edge at a time, recursing past each vertex. It stops at a
            // branch (not exactly one other boundary edge), at stopBeforeEdgeIndex, or at a corner
            // sharper than the tolerance. The stop edge is what ends the walk on a closed loop.
            if ((edgeIndex < 0) || (edgeIndex >= mesh.TopologyEdges.Count))
            {
                throw new ArgumentException("Invalid edge argument to FollowNgonBoundary");
            }
            IndexPair ip = mesh.TopologyEdges.GetTopologyVertices(edgeIndex);
            if ((ip[0] != topVertexIndex) && (ip[1] != topVertexIndex))
            {
                throw new ArgumentException("Invalid top vertex argument to FollowNgonBoundary");
            }
            if (!ngonMeshHelper.IsBoundaryEdge(edgeIndex))
            {
                throw new ArgumentException("Non ngon boundary edge passed to FollowNgonBoundary");
            }
            List<int> boundaryEdges = ngonMeshHelper.BoundaryEdges(topVertexIndex);
            var otherBoundaryEdges = new List<int>();
            foreach (int ei in boundaryEdges)
            {
                if (ei != edgeIndex)
                {
                    otherBoundaryEdges.Add(ei);
                }
            }
            var indices = new List<int>();
            if ((otherBoundaryEdges.Count == 1) && (otherBoundaryEdges[0] != stopBeforeEdgeIndex))
            {
                // The angle test applies only where exactly two boundary edges meet. At a vertex
                // where other boundary edges are neighbours, the walk continues without checking
                // the angle.
                if ((boundaryEdges.Count != 2) ||
                    (Utilities.MeshEdgeAngleDeg(mesh, topVertexIndex, edgeIndex, otherBoundaryEdges[0]) <= cornerAngleTolDeg))
                {
                    indices.Add(otherBoundaryEdges[0]);
                    int oppTopVertex = Utilities.OtherTopVertexIndex(mesh, otherBoundaryEdges[0], topVertexIndex);
                    indices.AddRange(FollowNgonBoundary(ngonMeshHelper, otherBoundaryEdges[0], oppTopVertex, stopBeforeEdgeIndex, cornerAngleTolDeg));
                }
            }
            return indices;
        }
        /// <summary>
        /// Generate an Ngon
        /// </summary>
        /// <param name="edgeIndex"></param>
        /// <param name="startTopVertexIndex"></param>
        /// <returns></returns>
        public static NgonMeshEdge Create(NgonMeshHelper ngonMeshHelper, int edgeIndex, int startTopVertexIndex, double cornerAngleTolDeg)
        {
            Mesh mesh = ngonMeshHelper.Mesh;
            if ((edgeIndex < 0) || (edgeIndex >= mesh.TopologyEdges.Count))
            {
                throw new ArgumentException("Invalid edge argument to NgonMeshEdge.Create");
            }
            IndexPair ip = mesh.TopologyEdges.GetTopologyVertices(edgeIndex);
            if ((ip[0] != startTopVertexIndex) && (ip[1] != startTopVertexIndex))
            {
                throw new ArgumentException("Invalid start vertex argument to NgonMeshEdge.Create");
            }
            if (!ngonMeshHelper.IsBoundaryEdge(edgeIndex))
            {
                throw new ArgumentException("Non ngon boundary edge passed to NgonMeshEdge.Create");
            }
            // An edge whose faces all belong to ngons is extended along the ngon boundary in both
            // directions. Otherwise the run stays this single edge.
            int[] connFaces = mesh.TopologyEdges.GetConnectedFaces(edgeIndex);
            bool connectsToNgon = false;
            bool connectsToRegularFace = false;
            foreach (int fi in connFaces)
            {
                if (mesh.Ngons.NgonIndexFromFaceIndex(fi) != -1) // Not -1 means the face IS encompassed by an ngon
                {
                    connectsToNgon = true;
                }
                else
                {
                    connectsToRegularFace = true;
                }
            }
            if (connectsToNgon && !connectsToRegularFace)
            {
                // Connects to an ngon but not a regular face. We want "regular
                // ngons" to be "regular" shapes of course.
                NgonMeshEdge rc = new NgonMeshEdge(mesh);
                rc._edgeIndices.Add(edgeIndex);
                rc._topVertexIndices.Add(startTopVertexIndex);
                rc._topVertexIndices.Add(Utilities.OtherTopVertexIndex(mesh, edgeIndex, startTopVertexIndex));
                // This walk goes backward from the start vertex. Each edge found is prepended, so
                // after the loop index 0 is the far end.
                List<int> seedEdges = FollowNgonBoundary(ngonMeshHelper, edgeIndex, startTopVertexIndex, edgeIndex, cornerAngleTolDeg);
                foreach (int ii in seedEdges)
                {
                    rc._edgeIndices.Insert(0, ii);
                    rc._topVertexIndices.Insert(0, Utilities.OtherTopVertexIndex(mesh, ii, rc._topVertexIndices[0]));
                }
                // This walk goes forward past the original end and stops before the new first
                // edge, so a closed loop is not covered twice.
                List<int> seedEdges2 = FollowNgonBoundary(ngonMeshHelper, edgeIndex,
                    Utilities.OtherTopVertexIndex(mesh, edgeIndex, startTopVertexIndex), rc._edgeIndices[0], cornerAngleTolDeg);
                foreach (int ii in seedEdges2)
                {
                    rc._edgeIndices.Add(ii);
                    rc._topVertexIndices.Add(Utilities.OtherTopVertexIndex(mesh, ii,
                        rc._topVertexIndices[rc._topVertexIndices.Count - 1]));
                }
                // Order matters here. Face indices need the final edge and vertex lists, ring
                // edges need the face indices, and stick edges need the ring edges.
                rc.GenerateFaceIndices();
                rc.GenerateRingEdgeIndices(ngonMeshHelper);
                rc.GenerateRingEdges(ngonMeshHelper, 0);
                rc.GenerateRingEdges(ngonMeshHelper, 1);
                return rc;
            }
            else
            {
                NgonMeshEdge rc = new NgonMeshEdge(mesh) { _edgeIndices = { edgeIndex },
                                                           _topVertexIndices = { startTopVertexIndex,
                                                                                 Utilities.OtherTopVertexIndex(mesh, edgeIndex, startTopVertexIndex) } };
                rc.GenerateFaceIndices();
                rc.GenerateRingEdgeIndices(ngonMeshHelper);
                rc.GenerateRingEdges(ngonMeshHelper, 0);
                rc.GenerateRingEdges(ngonMeshHelper, 1);
                return rc;
            }
        }
        /// <summary>
        /// Find the "nearest" boundary edge to extend the connected face(s) indices
        /// </summary>
        private void GenerateRingEdgeIndices(NgonMeshHelper ngonMeshHelper)
        {
            for (int side = 0; side < 2; side++)
            {
                // Ring edges are looked up only from a real face, and a -1 face gives -1 for that
                // end.
                if (_faceIndices[side][0] != -1)
                {
                    _startRingEdgeIndices[side] = ngonMeshHelper.NextBoundaryEdge(StartTopVertexIndex, StartEdgeIndex, _faceIndices[side][0]);
                }
                else
                {
                    _startRingEdgeIndices[side] = -1;
                }
                if (_faceIndices[side][_faceIndices[side].Count - 1] != -1)
                {
                    _endRingEdgeIndices[side] = ngonMeshHelper.NextBoundaryEdge(EndTopVertexIndex, EndEdgeIndex, _faceIndices[side][_faceIndices[side].Count - 1]);
                }
                else
                {
                    _endRingEdgeIndices[side] = -1;
                }
            }
        }
        /// <summary>
        /// Candidate edge prior to this edge (ignoring the end) or null if not
        /// exists.
        /// </summary>
        public NgonMeshEdge Prev(double cornerAngleTolDeg)
        {
            // Prev is Next on the reversed run, with the result reversed back into this run's
            // direction.
            NgonMeshEdge rh = Reversed().Next(cornerAngleTolDeg);
            if (rh != null)
            {
                return rh.Reversed();
            }
            return null;
        }
        /// <summary>
        /// Candidate edge following this edge (ignoring the start) or null if
        /// not exists.
        /// </summary>
        public NgonMeshEdge Next(double cornerAngleTolDeg)
        {
            NgonMeshHelper ngonHelper = new NgonMeshHelper(_mesh);
            List<NgonMeshEdge> edgeCandidates = ngonHelper.GetEdges(EndTopVertexIndex, EndEdgeIndex, cornerAngleTolDeg);
            VertexNeighborhood vn = new VertexNeighborhood(_mesh, EndTopVertexIndex);
            // The walk stops at non-manifold or seamed vertices and when there are more than three
            // candidates, returning null.
            if (vn.NonManifoldEdges.Count > 0)
            {
                return null; // Not continuing past a non-manifold edge.
            }
            if (vn.FaceGroups.Count > 1)
            {
                return null; // Not continuing past across an "expicit" seam
            }
            // More than three candidates and we just give up (wierd shape)
            if (edgeCandidates.Count > 3)
            {
                return null;
            }
            // The candidates might still be directly connected, so we need
            // to weed these out and see if we're left with precisely one
            // edge that is not directly connected; this is the one we follow.
            // To determine if a candidate is directly connected, we check
            // candidates of the candidate with an ignore edge of the current
            // edge.
            List<NgonMeshEdge> prunedCandidates = new List<NgonMeshEdge>();
            // Candidates are edges two steps away, going from the start side across an adjacent
            // edge. Those already adjacent to this edge are dropped, and exactly one survivor is
            // required.
            List<NgonMeshEdge> rail0CorralatedEdges = Reversed().AdjacentEdges(cornerAngleTolDeg);
            foreach (NgonMeshEdge rail0Corralator in rail0CorralatedEdges)
            {
                List<NgonMeshEdge> rail1CorralatedEdges = rail0Corralator.AdjacentEdges(this, cornerAngleTolDeg);
                foreach (NgonMeshEdge potentiallyBounding in rail1CorralatedEdges)
                {
                    if (!IsAdjacentTo(potentiallyBounding))
                    {
                        if (!Utilities.Contains(prunedCandidates, potentiallyBounding, false))
                        {
                            prunedCandidates.Add(potentiallyBounding);
                        }
                    }
                }
            }
            if (prunedCandidates.Count == 1)
            {
                // Check to see if the proposed candidate is not directly connected
                if ((edgeCandidates.Count == 1) &&
                    (Utilities.MeshEdgeAngleDeg(_mesh, EndTopVertexIndex, EndEdgeIndex, prunedCandidates[0].StartEdgeIndex) > cornerAngleTolDeg))
                {
                    return null;
                }
                else
                {
                    return prunedCandidates[0];
                }
            }
            else
            {
                return null;
            }
        }
    }
}
