/*
 * Makes a mesh's face orientation consistent by propagating flips outward from the fixed faces,
 * which are the faces not listed for orientation. Run marks every listed face as undecided and
 * then sweeps them repeatedly: a face is decided from any already decided neighbour that shares a
 * manifold edge with it, and each sweep retries only the faces that stayed undecided. Sweeping
 * stops once a pass decides nothing, and then the recorded flips are applied to the faces and to
 * any cached face and vertex normals. Faces with no path of shared edges to a fixed face stay as
 * they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
    class MeshFaceAutoOrient
    {
        // References and locals
        private Mesh _mesh;
        /// <summary>
        /// Faces that may change; every other face is fixed and serves as the reference.
        /// </summary>
        private List<int> _facesToOrient;

        // Internals
        private Dictionary<int, bool> _processed = null;
        /// <summary>
        /// Holds only decided faces, each mapped to whether it ends up flipped; _processed above
        /// has a key for each listed face, set to true once that face is decided.
        /// </summary>
        private Dictionary<int, bool> _flip = null;

        // Drop in function calls
        internal static void Orient(Mesh mesh, List<int> facesToOrient)
        {
            MeshFaceAutoOrient fo = new MeshFaceAutoOrient(mesh, facesToOrient);
            fo.Run();
        }

        /// <summary>
        /// Orients the whole mesh to agree with one face, which is kept as it is.
        /// </summary>
        internal static void Orient(Mesh mesh, int fixedFaceIndex)
        {
            MeshFaceAutoOrient fo = new MeshFaceAutoOrient(mesh, fixedFaceIndex);
            fo.Run();
        }

        // Constructors
        public MeshFaceAutoOrient(Mesh mesh, int fixedFaceIndex)
            : this(
                mesh,
                Utilities.ListFromRange(0, mesh.Faces.Count - 1, fixedFaceIndex))
        { }

        /// <summary>
        /// Keeps the caller's list reference; Run later replaces the field with its own backlog
        /// lists and does not change the caller's list.
        /// </summary>
        public MeshFaceAutoOrient(Mesh mesh, List<int> facesToOrient)
        {
            _mesh = mesh;
            _facesToOrient = facesToOrient;
            _processed = null;
        }

        // Run
        public void Run()
        {
            // A list as long as the face list leaves no fixed face to propagate from.
            if (_facesToOrient.Count >= _mesh.Faces.Count)
                return; // Nothing to do when there is no fixed face

            // A face listed twice makes the dictionary Add throw here.
            Initialize();

            // Process
            while (true)
            {
                // Turns false as soon as any face is decided in this sweep, so the loop ends only
                // after a sweep that made no progress, including a sweep over an empty backlog.
                bool AllProcessed = true;
                List<int> toDoThisTime = new List<int>();

                foreach (int fi in _facesToOrient)
                {
                    // A face decided earlier in the same sweep can already serve as the neighbour
                    // for faces later in the list.
                    if (!IsOrientationDefined(fi))
                    {
                        if (!OrientFace(fi))
                            toDoThisTime.Add(fi); // Backlog these for this time (hold up)
                        else
                            AllProcessed = false; // There has been changes this time
                    }
                }

                // Done?
                if (AllProcessed)
                    break;

                // Only faces that could not be decided are retried.
                _facesToOrient = toDoThisTime;
            }

            // Make actual changes to mesh
            // Flips
            foreach (KeyValuePair<int, bool> kvp in _flip)
            {
                int fi = kvp.Key;
                // Entries set to false leave their faces untouched.
                if (kvp.Value)
                {
                    // Flip reverses the vertex order, which turns the face normal around.
                    MeshFace face = _mesh.Faces[fi].Flip();
                    _mesh.Faces.SetFace(fi, face);

                    // Cached normals
                    if (_mesh.Faces.Count == _mesh.FaceNormals.Count)
                    {
                        // Runs only when a normal is cached for every face; the cached normal is
                        // negated rather than recomputed.
                        Vector3d n = new Vector3d(_mesh.FaceNormals[fi]);
                        n.Reverse();
                        _mesh.FaceNormals.SetFaceNormal(fi, n);
                    }

                    // Vertex normals
                    if (_mesh.Normals.Count == _mesh.Vertices.Count)
                    {
                        // Runs only when every vertex has a normal; a normal pointing against the
                        // flipped face (negative dot product) is negated, which also affects other
                        // faces that share that vertex.
                        for (int i = 0, fvcount = face.IsQuad ? 4 : 3; i < fvcount; i++)
                        {
                            int vi = face[i];
                            Vector3d fn = new Vector3d(Utilities.FaceNormal(_mesh, fi, true));
                            Vector3d vn = new Vector3d(_mesh.Normals[vi]);

                            if (fn * vn < 0)
                                _mesh.Normals.SetNormal(vi, -vn);
                        }
                    }
                }
            }
        }

        // Main
        private bool OrientFace(int fi)
        {
            if (IsOrientationDefined(fi))
                throw new ArgumentException("Oriented face index passed to OrientFace");

            // Get edges of input face
            bool[] tfwd;
            int[] eis = _mesh.TopologyEdges.GetEdgesForFace(fi, out tfwd);

            foreach (int ei in eis)
            {
                // Get connected face that is oriented
                int[] cfs = Utilities.OtherConnectedFaces(_mesh, ei, fi);
                // Only edges shared with exactly one other face are used; naked and non-manifold
                // edges never decide a face.
                if (cfs.Length == 1)
                {
                    int oi = cfs[0];
                    if (IsOrientationDefined(oi))
                    {
                        // Determine flip
                        int oVi = _mesh.TopologyEdges.GetTopologyVertices(ei).I;

                        // Both faces are tested from the same start vertex, so the results are
                        // comparable; consistently oriented neighbours run the shared edge in
                        // opposite directions.
                        bool curO = Utilities.IsFaceOrientedAlongEdgeFromTopVertex(_mesh, fi, oVi, ei);
                        bool conO = Utilities.IsFaceOrientedAlongEdgeFromTopVertex(_mesh, oi, oVi, ei);

                        // Same direction means the original faces disagree, so this face takes the
                        // opposite of the neighbour's flip state: a fixed or unflipped neighbour
                        // gives true, a flipped one gives false.
                        if (curO == conO)
                            SetFlip(fi, !IsFlipSet(oi));
                        else
                            SetFlip(fi, IsFlipSet(oi));

                        // The first decided neighbour settles the face; the remaining edges are
                        // not checked.
                        return true; // Orientation check done
                    }
                }
            }

            // Orientation yet to be done! (check another time)
            return false;
        }

        // Info cache
        private void Initialize()
        {
            // Dictionaries
            _processed = new Dictionary<int, bool>();
            _flip = new Dictionary<int, bool>();

            // Do processing list
            foreach (int fi in _facesToOrient)
                _processed.Add(fi, false);
        }

        // Logical determinations
        private bool IsFixedFace(int fi)
        {
            // Fixed faces are exactly those absent from _processed.
            return !_processed.ContainsKey(fi);
        }

        private bool IsOrientationDefined(int fi)
        {
            if (IsFixedFace(fi))
                return true;

            bool b;
            if (_processed.TryGetValue(fi, out b))
                return b;

            return true;
        }

        private bool IsFlipSet(int fi)
        {
            bool flip;
            // Faces without an entry, including fixed faces, count as not flipped.
            if (_flip.TryGetValue(fi, out flip))
                return flip;
            else
                return false;
        }

        private void SetFlip(int fi, bool flip)
        {
            // A face can be decided only once, and only while it is still undecided.
            if (_flip.ContainsKey(fi) || IsOrientationDefined(fi))
                throw new ArgumentException("Invalid face index passed to SetFlip");

            _flip.Add(fi, flip);
            _processed[fi] = true;
        }
    }
}
