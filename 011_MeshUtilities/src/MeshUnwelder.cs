using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
    /// <summary>
    /// Splits shared vertices along sharp edges of the given faces while keeping vertices used by
    /// untouched faces attached.
    /// </summary>
    class MeshUnwelder
    {
        // References and locals
        private Mesh _mesh;
        private int[] _facesToUnweld;
        private double _angleTolRad;

        // Internals
        private bool[] _faceModifiable;
        private bool[] _vertexProtected;
        private bool[] _edgeUnweldable;

        // Constructors
        public MeshUnwelder(Mesh mesh, IEnumerable<int> facesToUnweld, double angleTolRad)
        {
            _mesh = mesh;
            _facesToUnweld = facesToUnweld.ToArray();
            _angleTolRad = angleTolRad;
        }

        // Main process
        private void Process()
        {
            // 1. Make an array for indicating which faces are to be modified
            _faceModifiable = new bool[_mesh.Faces.Count];
            foreach (int fIndex in _facesToUnweld)
            {
                // An out-of-range index aborts before the mesh is changed.
                if (fIndex < 0 || fIndex >= _mesh.Faces.Count)
                    throw new ArgumentException("Invalid face index input for mesh unwelder");

                _faceModifiable[fIndex] = true;
            }

            // 2. Make an array for protected vertices (from the faces that are not modified)
            _vertexProtected = new bool[_mesh.Vertices.Count];
            for (int fIndex = 0; fIndex < _mesh.Faces.Count; fIndex++)
            {
                if (!_faceModifiable[fIndex])
                    for (int i = 0; i < 4; i++)
                        _vertexProtected[_mesh.Faces[fIndex][i]] = true;
            }

            // 3. Quickly determine which edges are unweldable using heuristics
            _edgeUnweldable = new bool[_mesh.TopologyEdges.Count];
            for (int tei = 0; tei < _mesh.TopologyEdges.Count; tei++)
            {
                // Unweldability is judged for every edge in the mesh, but only edges bordering the
                // input faces are used below.
                if (DetermineEdgeUnweldability(tei))
                    _edgeUnweldable[tei] = true;
            }

            // 4. Get edges for faces to work with
            bool[] addedFlags = new bool[_mesh.TopologyEdges.Count];
            List<int> eiToUnweld = new List<int>();
            foreach (int fIndex in _facesToUnweld)
            {
                foreach (int tei in _mesh.TopologyEdges.GetEdgesForFace(fIndex))
                {
                    // The flags keep an edge shared by two input faces from being passed twice.
                    if (_edgeUnweldable[tei] && !addedFlags[tei])
                    {
                        eiToUnweld.Add(tei);
                        addedFlags[tei] = true;
                    }
                }
            }

            // 5. Unweld the edges using the mesh method
            if (!_mesh.UnweldEdge(eiToUnweld, true))
                return; // API issue, don't bother going further
            
            // 6. Clean up, shrink down the vertex list
            _mesh.Vertices.CullUnused();
        }

        // Edge unweldability is based on an angle heuristic in addition to 
        // boundary clamping. Boundary clamping basically just prevents edited vertices that
        // are protected by the boundary faces outside of it from being pulled
        private bool DetermineEdgeUnweldability(int ei)
        {
            // Condition a: Faces incident to the edge must both exist
            int[] cis = _mesh.TopologyEdges.GetConnectedFaces(ei);
            // Naked and non-manifold edges are never unwelded.
            if (cis.Length != 2) return false;

            // If both failed checks then failed check
            if (!_faceModifiable[cis[0]] && !_faceModifiable[cis[1]])
                return false;

            // Condition b: Edge must have opposing orientations for each face (otherwise unweldable)
            IndexPair tvis = _mesh.TopologyEdges.GetTopologyVertices(ei);

            bool oriC0 = Utilities.IsFaceOrientedAlongEdgeFromTopVertex(_mesh, cis[0], tvis.I, ei);
            bool oriC1 = Utilities.IsFaceOrientedAlongEdgeFromTopVertex(_mesh, cis[1], tvis.I, ei);

            // Faces wound the same way along the edge are not consistently oriented, so splitting
            // them is skipped.
            if (oriC0 == oriC1) return false; // Degenerate orientations? 

            // Condition c: Check boundary clamping heuristic
            for (int i = 0; i < 2; i++)
            {
                // Check both end vertices are shared and edit-able
                int vi0 = Utilities.VertexIndex(_mesh, cis[0], tvis[i]);
                int vi1 = Utilities.VertexIndex(_mesh, cis[1], tvis[i]);

                // Already separate vertices at this end impose no clamping.
                if (vi0 == vi1) continue; // Not welded?
                // If both sides at one end belong to untouched faces, unwelding would pull a
                // protected vertex, so the edge is kept.
                if (_vertexProtected[vi0] && _vertexProtected[vi1]) return false;
            }

            // Condition d: Only unweld edges whose face normals differ by more than the angle tolerance
            Vector3f n0 = Utilities.FaceNormal(_mesh, cis[0], true);
            Vector3f n1 = Utilities.FaceNormal(_mesh, cis[1], true);
            // Unit normals give a dot product equal to the cosine of the angle; for example a 30
            // degree tolerance unwelds only when the dot falls to 0.866 or below.
            if (n0 * n1 > Math.Cos(_angleTolRad)) return false; // Angle between the face normals is too small to unweld
            
            // Edge is ok for unwelding
            return true;
        }

        // Accessor
        public void Execute()
        {
            Process();
        }
    }
}
