/*
 * Builds a quad mesh strip that bridges two selected mesh edge chains with the same number of
 * edges. ValidateSelection must succeed first: it orders the selected topology edges of each mesh
 * into chains, requires exactly two chains with matching edge counts, and stores the chains and
 * their four end points. Process then aligns both chains to run the same way, applies the per-end
 * flips toggled through OnClick, and fills a grid of points between matching chain vertices,
 * blending a straight line and a curve by Smoothness. Changing Segments, Smoothness or an end flip
 * clears the cached result through UnProcess, so the next Process rebuilds it.
 */
using System;
using Rhino;
using Rhino.Collections;
using Rhino.Commands;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using System.Collections.Generic;
using System.Linq;

namespace MeshUtilities
{
    class EdgeBridger
    {
        // References and locals
        private RhinoDoc _doc;
        /// <summary>
        /// Supplies ObjectComponenIndices, the selected components per object id, which only
        /// ValidateSelection reads.
        /// </summary>
        private MeshSubObjectSelection _meshSubObjectSelection;

        // Internal data based on selection and its validation
        private Dictionary<Guid, ExtendedEdgeChainCollection> _edgeChainCollections;
        /// <summary>
        /// Holds exactly two chains once ValidateSelection succeeds; chain 0 is the reference side
        /// that chain 1 is aligned to.
        /// </summary>
        private ExtendedEdgeChain[] _edgeChains;
        /// <summary>
        /// Start and end of chain 0, then start and end of chain 1; OnClick relies on this order to
        /// tell which chain's end was clicked.
        /// </summary>
        private List<Point3d> _controlPoints;

        // Internals
        private bool _processed;
        /// <summary>
        /// One toggle per chain, both false at construction; a true entry reverses that chain's
        /// vertex order in the bridge.
        /// </summary>
        private bool[] _endFlip;

        // Bridge related
        private int _segments;
        /// <summary>
        /// Blend weight between the straight and the curved interpolation: 0 gives straight lines
        /// and 1 gives the curve; the setter does not clamp it.
        /// </summary>
        private double _smoothness;

        // Outputs
        private List<Polyline> _orientedEndPolylines;
        /// <summary>
        /// Chain normals, kept in the same order as the polylines, used as the start and end
        /// directions of each bridging curve.
        /// </summary>
        private List<List<Vector3d>> _orientedEndTangents;

        // Bridge mesh result
        private Mesh _bridgeMesh;
        /// <summary>
        /// Topology vertex indices of bridge vertices that lie strictly between the two chains.
        /// </summary>
        private HashSet<int> _bridgeTopVis;


        // Constructors
        public EdgeBridger(RhinoDoc doc, MeshSubObjectSelection meshSubObjectSelection)
        {
            // A null document or selection fails here, so later members use both without checks.
            _doc = doc ?? throw new ArgumentNullException("Null document passed to EdgeBridger");
            _meshSubObjectSelection = meshSubObjectSelection ?? throw new ArgumentNullException("Null mesh sub object selection passed to EdgeBridger");

            // _segments starts at 0, so this assignment goes through the setter; Smoothness equals
            // its default of 0 and leaves the state unchanged.
            Segments = 1;
            Smoothness = 0.00;

            _edgeChainCollections = null;
            _edgeChains = null;
            _controlPoints = null;
            _endFlip = new bool[2];

            // Starts with no selection; ValidateSelection must run before Process or OnClick,
            // because both read the chain fields.
            UnProcess();
        }

        // When parameters of the bridge are changed
        public void UnProcess()
        {
            // Drops every derived result but keeps the validated selection and the end flips, so
            // Process can rebuild from them.
            _bridgeMesh = null;
            _bridgeTopVis = null;
            _orientedEndPolylines = null;
            _orientedEndTangents = null;

            _processed = false;
        }

        // When control points are clicked
        public void OnClick(Point3d clickPoint)
        {
            // Distance from the click to the nearer end of chain 0; the next line does the same
            // for chain 1.
            double d0 = Math.Min(_controlPoints[0].DistanceTo(clickPoint), _controlPoints[1].DistanceTo(clickPoint));
            double d1 = Math.Min(_controlPoints[2].DistanceTo(clickPoint), _controlPoints[3].DistanceTo(clickPoint));

            // A flip needs the click within 0.1 units of an end and strictly closer to that chain
            // than to the other; e.g. d0 = 0.05 and d1 = 0.4 flip chain 0, while d0 = 0.2 flips
            // nothing.
            if (d0 < 0.1 && d0 < d1)
                FlipEndDirection(0);
            else if (d1 < 0.1 && d1 < d0)
                FlipEndDirection(1);

            // Rebuilds only if a flip cleared the cache; otherwise Process returns at once.
            Process();
        }
        private void FlipEndDirection(int i)
        {
            _endFlip[i] = !_endFlip[i];
            UnProcess(); 
        }

        // Parameters
        public int Segments
        {
            get { return _segments; }
            // Only a changed value clears the cached bridge, so setting the same value again keeps
            // it.
            set { if (_segments != value) { _segments = value; UnProcess(); } }
        }

        public double Smoothness
        {
            get { return _smoothness; }
            set { if (_smoothness != value) { _smoothness = value; UnProcess(); } }
        }

        // Results access
        public Mesh BridgeMesh { get { return _bridgeMesh; } }
        public HashSet<int> BridgeTopVertices { get { return _bridgeTopVis; } }
        /// <summary>
        /// After validation this returns the stored list itself, so a caller that edits it changes
        /// what OnClick compares against.
        /// </summary>
        public List<Point3d> ControlPoints
        {
            get
            {
                if (_controlPoints == null)
                    return new List<Point3d>();
                else
                    return _controlPoints;
            }
        }
        public List<Polyline> OrientedEndPolylines
        {
            get
            {
                if (_orientedEndPolylines == null)
                    return new List<Polyline>();
                else
                    return _orientedEndPolylines;
            }
        }

        /// <summary>
        /// Distinct object ids of the two chains: one id when both lie on the same mesh, and none
        /// before Process succeeds.
        /// </summary>
        public List<Guid> ObjectIds
        {
            get
            {
                List<Guid> ids = new List<Guid>();
                if (_processed)
                {
                    foreach (ExtendedEdgeChain eec in _edgeChains)
                        if (!ids.Contains(eec.Id))
                            ids.Add(eec.Id);
                }
                return ids;
            }
        }

        // Processing
        internal void Process()
        {
            // Valid sets
            if (_edgeChainCollections == null || _edgeChains == null || _controlPoints == null)
                throw new InvalidOperationException("Edge bridger has no valid selection");

            // No need to process
            if (_processed)
                return;

            // Check for 2 edge chains - definitely as the bridge should exist between the two
            if (_edgeChains.Length != 2)
                throw new InvalidOperationException("There should be 2 chains at this time");

            // Initialize arrays
            List<Point3d>[] points = new List<Point3d>[2];
            // Filled per chain index, so points[i] and normals[i] stay paired when both are
            // reversed below.
            List<Vector3d>[] normals = new List<Vector3d>[2]; // Normals are flipped if required

            for (int i = 0; i < 2; i++)
            {
                points[i] = _edgeChains[i].Points;
                normals[i] = _edgeChains[i].Normals;
            }

            // Flip for edge chain 0 is correct, flip for edge chain 1 is altered to match
            if (!_edgeChains[0].SameOrientations(_edgeChains[1]))
            {
                // Chain 1 is reversed so both chains run in the same sense as chain 0 before
                // vertices are matched by index.
                points[1].Reverse();
                normals[1].Reverse();
            }

            // Create points for writing
            _orientedEndPolylines = new List<Polyline>();
            // The grid reads these polylines and tangent lists, so the flips below must reverse
            // both to keep each point with its normal.
            _orientedEndPolylines.Add(new Polyline(points[0]));
            _orientedEndPolylines.Add(new Polyline(points[1]));

            _orientedEndTangents = new List<List<Vector3d>>();
            _orientedEndTangents.Add(normals[0]);
            _orientedEndTangents.Add(normals[1]);

            // Flip direction if ends are not aligned the same
            if (_endFlip[0]) { _orientedEndPolylines[0].Reverse(); _orientedEndTangents[0].Reverse(); }
            // End flips are applied after the alignment, so toggling one end reverses it relative
            // to the other.
            if (_endFlip[1]) { _orientedEndPolylines[1].Reverse(); _orientedEndTangents[1].Reverse(); }

            // Main process, must have equal number of edges on each chain
            int vis = _edgeChains[0].EdgeCount;
            // vis is the edge count, so each polyline is read at vis + 1 vertex positions below.
            if (_edgeChains[0].EdgeCount == _edgeChains[1].EdgeCount)
            {
                // Create an empty mesh (bridge)
                _bridgeMesh = new Mesh();
                _bridgeTopVis = new HashSet<int>();

                // Center vertices to track
                HashSet<int> centerVis = new HashSet<int>();

                // Go through each of the corresponding points and create points bridging between
                // them
                Point3d[,] cvs = new Point3d[Segments + 1, vis + 1];
                // cvs has Segments + 1 rows, from chain 0 (row 0) to chain 1 (last row), and vis +
                // 1 columns, one per chain vertex; Segments = 2 and vis = 3 give 12 points.
                for (int vi = 0; vi < (vis + 1); vi++)
                {
                    Point3d p0 = _orientedEndPolylines[0][vi];
                    Point3d p1 = _orientedEndPolylines[1][vi];

                    Vector3d t0 = _orientedEndTangents[0][vi];
                    Vector3d t1 = _orientedEndTangents[1][vi];

                    Line linearControl = new Line(p0, p1);

                    // The inner control points sit a third of the gap out along each end's normal,
                    // so the curve leaves p0 along t0 and arrives at p1 from the t1 side.
                    double controlDist = p0.DistanceTo(p1) / 3.0;
                    Curve dynamicControl = Curve.CreateControlPointCurve(new Point3d[] { p0, p0 + controlDist * t0, p1 + controlDist * t1, p1 });

                    for (int si = 0; si < _segments + 1; si++)
                    {
                        Point3d linpt, dynpt;
                        // The end rows take the chain vertices exactly, so the bridge edges
                        // coincide with the selected chains.
                        if (si == 0) { linpt = dynpt = cvs[si, vi] = p0; }
                        else if (si == Segments) { linpt = dynpt = cvs[si, vi] = p1; }
                        else
                        {
                            // Both paths are sampled at the same fraction; e.g. Segments = 4 and
                            // Smoothness = 0.25 give, at si = 1, t = 0.25 and the point 0.75 *
                            // linpt + 0.25 * dynpt.
                            double t = (double)si / (double)Segments;
                            linpt = linearControl.PointAt(t);
                            // Sampled by normalized arc length rather than by parameter, so the
                            // curve points are evenly spaced along the curve.
                            dynpt = dynamicControl.PointAtNormalizedLength(t);

                            cvs[si, vi] = (1.0 - Smoothness) * linpt + Smoothness * dynpt;
                        }
                    }
                }

                // Create quad faces to connect the vertices
                for (int vi = 0; vi < vis; vi++)
                {
                    for (int si = 0; si < Segments; si++)
                    {
                        // Each quad adds its own four vertices, so neighbouring quads share no
                        // vertex indices; Segments = 2 and vis = 3 give 6 quads and 24 vertices.
                        int v0 = _bridgeMesh.Vertices.Add(cvs[si + 0, vi + 0]);
                        int v1 = _bridgeMesh.Vertices.Add(cvs[si + 0, vi + 1]);
                        int v2 = _bridgeMesh.Vertices.Add(cvs[si + 1, vi + 1]);
                        int v3 = _bridgeMesh.Vertices.Add(cvs[si + 1, vi + 0]);

                        _bridgeMesh.Faces.AddFace(v0, v1, v2, v3);

                        // Track vertices between the edges
                        if (si > 0 && si < Segments) { centerVis.Add(v0); centerVis.Add(v1); }
                        // v0 and v1 lie on row si, v2 and v3 on row si + 1; only rows strictly
                        // between 0 and Segments count as interior, so with Segments = 1 no vertex
                        // is tracked.
                        if (si + 1 > 0 && si + 1 < Segments) { centerVis.Add(v2); centerVis.Add(v3); }
                    }
                }

                // Keep track of top vertices
                foreach (int vi in centerVis)
                {
                    // Coincident duplicate vertices map to one topology vertex, so each interior
                    // grid point is stored once.
                    int tvi = _bridgeMesh.TopologyVertices.TopologyVertexIndex(vi);
                    _bridgeTopVis.Add(tvi);
                }

                // Normals
                _bridgeMesh.RebuildNormals();
            }
            else
                throw new NotImplementedException("Bridge requires same number of edges on both sides");

            // Set as processed
            _processed = true;
        }

        /// <summary>
        /// Returns false with a message for a well-formed selection that cannot be bridged, and
        /// throws for malformed input such as non-mesh objects, non-edge components or out-of-range
        /// indices; the chain fields change only on success.
        /// </summary>
        public bool ValidateSelection(out string sError)
        {
            // Create collections of sorted edge chains
            Dictionary<Guid, ExtendedEdgeChainCollection> edgeChainCollections = new Dictionary<Guid, ExtendedEdgeChainCollection>();
            foreach (KeyValuePair<Guid, List<ComponentIndex>> kvp in _meshSubObjectSelection.ObjectComponenIndices)
            {
                // A missing id or a non-mesh object makes the cast yield null and throws, as does
                // a mesh object without geometry.
                Mesh mesh = (_doc.Objects.FindId(kvp.Key) as MeshObject ?? throw new Exception("Non mesh object in selection")).MeshGeometry ?? throw new Exception("Null mesh");

                ExtendedEdgeChainCollection eecs = new ExtendedEdgeChainCollection(mesh);
                eecs._objectId = kvp.Key;

                foreach (ComponentIndex ci in kvp.Value)
                {
                    if (ci.ComponentIndexType != ComponentIndexType.MeshTopologyEdge)
                        throw new Exception("Component in selection not a mesh edge");
                    // The index must name an existing topology edge of this mesh.
                    if (ci.Index < 0 || ci.Index >= mesh.TopologyEdges.Count)
                        throw new Exception("Comonent index in selection not valid");

                    IndexPair ip = mesh.TopologyEdges.GetTopologyVertices(ci.Index);
                    // Edges are added as topology vertex pairs, which OrderAll later links into
                    // chains.
                    eecs.AddEdge(ci.Index, ip.I, ip.J);
                }

                // Bug check
                if (eecs.Count == 0)
                    throw new Exception("Empty selection found");

                // Valid, individually order the chains
                edgeChainCollections[kvp.Key] = eecs;
            }

            // Sort the edge chains
            foreach (KeyValuePair<Guid, ExtendedEdgeChainCollection> kvp in edgeChainCollections)
            {
                // Run the sort
                if (!kvp.Value.OrderAll(false))
                {
                    // If any one collection cannot be ordered, the whole selection fails.
                    sError = "2 disjoint edge chains without branches need to be selected";
                    return false;
                }
            }

            // Flatten into a list
            List<ExtendedEdgeChain> eecl = new List<ExtendedEdgeChain>();
            foreach (KeyValuePair<Guid, ExtendedEdgeChainCollection> kvp in edgeChainCollections)
            {
                // A collection may hold several chains, so the two chains can come from one mesh
                // or one from each of two meshes.
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    ExtendedEdgeChain eec = new ExtendedEdgeChain(kvp.Value[i], kvp.Value.Mesh, kvp.Value._objectId);
                    eecl.Add(eec);
                }
            }

            // Check if edge chains are valid for a bridge per design (2 objects with matching vertex counts)
            if (eecl.Count != 2)
            {
                sError = "2 edge chains need to be selected";
                return false;
            }

            // Edge counts must match because Process joins the chains vertex by vertex.
            if (eecl[0].EdgeCount != eecl[1].EdgeCount)
            {
                sError = "2 edge chains with matching number of edges need to be selected";
                return false;
            }

            // Iteration locals
            _edgeChainCollections = edgeChainCollections;
            _edgeChains = new ExtendedEdgeChain[] { eecl[0], eecl[1] };
            // Order matters: OnClick treats entries 0 and 1 as chain 0 and entries 2 and 3 as
            // chain 1.
            _controlPoints = new List<Point3d>() { _edgeChains.First().StartPoint, _edgeChains.First().EndPoint, _edgeChains.Last().StartPoint, _edgeChains.Last().EndPoint };

            sError = "";
            return true;
        }
    }
}
