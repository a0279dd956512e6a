using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeshUtilities
{
    /// <summary>
    /// Slides chains of selected topology edges across their adjacent faces. Every setting change
    /// drops the cached result, so Process must run again before ResultMesh, PreviewLines or
    /// SlidedTopVertices can be read; those getters throw until it has.
    /// </summary>
    class Slider
    {
        /// <summary>
        /// Amount to move vertices.
        /// </summary>
        private double _amount = 0;

        /// <summary>
        /// Value of the 'Amount' specifies whether it is proportional or not.
        /// </summary>
        private bool _amountIsProportional = false;

        /// <summary>
        /// Defines how "soft" the edges adjacent to the sliding edge(s) behave.
        /// </summary>
        private double _smoothness = 0;

        /// <summary>
        /// Result mesh.
        /// </summary>
        private Mesh _resultMesh;

        /// <summary>
        /// Used to add a mesh to Rhino document, and for some preview tasks.
        /// </summary>
        private List<Line> _positiveSlideEdgeLines;

        /// <summary>
        /// Contains 'SlideVertex' instance for every vertex number that is part of the group of edges to be stretched.
        /// </summary>
        private Dictionary<int, SlideVertex> _slideVertices;

        /// <summary>
        /// List of connected, sliding edges.
        /// </summary>
        private List<SlideEdgeChain> _slideEdgeChains;

        /// <summary>
        /// When slide edge indices are set, setting value to false will clear the status.
        /// </summary>
        private bool _elementsBuilt;

        /// <summary>
        /// A slide vertex is associated to a source topology vertex number.
        /// </summary>
        internal class SlideVertex
        {
            public SlideVertex(int tvi) { TopVertexIndex = tvi; }

            public int TopVertexIndex { get; private set; }
        };

        /// <summary>
        /// UnProcess runs before the property setters, so Status starts at NotProcessed even when a
        /// setter's value matches the field default and skips its own reset.
        /// </summary>
        public Slider(Mesh mesh, IEnumerable<int> edgeIndices)
        {
            Mesh = mesh;
            EdgeIndices = new List<int>(edgeIndices);
            UnProcess();
            _slideVertices = null;
            _slideEdgeChains = null;
            _positiveSlideEdgeLines = null;
            _elementsBuilt = false;
            // The default of 0.5 with Proportional true sits inside the open range (-1, 1) that
            // AmountAcceptable demands for proportional amounts.
            Amount = 0.5;
            Proportional = true;
            Smoothness = 0;
        }

        public Mesh Mesh { get; private set; }

        public List<int> EdgeIndices { get; private set; }

        public double Amount
        {
            get { return _amount; }
            set
            {
                // Exact comparison is deliberate: only a real change discards the result mesh, so
                // assigning the same value keeps a finished Process.
                if (_amount != value)
                {
                    _amount = value;
                    UnProcess();
                }
            }
        }

        public bool Proportional
        {
            get { return _amountIsProportional; }
            set
            {
                if (_amountIsProportional != value)
                {
                    _amountIsProportional = value;
                    UnProcess();
                }
            }
        }
        public double Smoothness
        {
            get { return _smoothness; }
            set
            {
                if (_smoothness != value)
                {
                    _smoothness = value;
                    UnProcess();
                }
            }
        }

        /// <summary>
        /// Builds the slide vertices and edge chains once and caches them. Callers can rely on the
        /// cache because EdgeIndices and Mesh are never reassigned after construction. An edge
        /// index outside the mesh's topology edge range throws from the edgeUsed lookup.
        /// </summary>
        private void BuildElements()
        {
            if (_elementsBuilt)
            {
                return;
            }

            _slideVertices = new Dictionary<int, SlideVertex>();
            _slideEdgeChains = new List<SlideEdgeChain>();

            // Find edge chains.
            EdgeChainCollection chainCollection = new EdgeChainCollection(Mesh);
            // One flag per topology edge, so a repeated index in EdgeIndices is added to the chain
            // collection only once.
            List<int> edgeUsed = new List<int>(Mesh.TopologyEdges.Count);
            // Initialize vector.
            for (int i = 0; i < Mesh.TopologyEdges.Count; i++)
            {
                edgeUsed.Add(0);
            }
            foreach (var ei in EdgeIndices)
            {
                if (edgeUsed[ei] == 0)
                {
                    var eVerts = Mesh.TopologyEdges.GetTopologyVertices(ei);
                    // Add potential new vertex.
                    foreach (var vi in eVerts)
                    {
                        SlideVertex sv;
                        // A vertex shared by two selected edges gets a single SlideVertex, keyed
                        // by its topology vertex index.
                        if (!_slideVertices.TryGetValue(vi, out sv))
                        {
                            _slideVertices[vi] = new SlideVertex(vi);
                        }
                    }
                    chainCollection.AddEdge(ei, eVerts.I, eVerts.J);
                    edgeUsed[ei] = 1;
                }
            }

            // Make sure positive edges are CONTINUOUS and CONNECTED otherwise we fail.
            _positiveSlideEdgeLines = new List<Line>();
            for (int chainIndex = 0; chainIndex < chainCollection.Count; ++chainIndex)
            {
                EdgeChain chain = chainCollection[chainIndex];
                SlideEdgeChain setc = new SlideEdgeChain(Mesh, chain);
                setc.Build();
                setc.AddPositiveSlideEdgeLines(_positiveSlideEdgeLines);
                _slideEdgeChains.Add(setc);
            }

            // Set only after every chain has been built. An exception from a chain leaves the flag
            // false, so the next call rebuilds from scratch.
            _elementsBuilt = true;
        }

        private void UnProcess()
        {
            _resultMesh = null;
            Status = EStatus.NotProcessed;
        }

        /// <summary>
        /// Visual feedback.
        /// </summary>
        /// <param name="edgeIndex">Edge index</param>
        /// <returns>True if specified edge will slide as Amount = +1.</returns>
        internal bool IsPositiveSlideEdge(int edgeIndex)
        {
            // Building here lets the preview query edges before Process has run.
            BuildElements();
            foreach (SlideEdgeChain setc in _slideEdgeChains)
            {
                foreach (int index in setc.PositiveSlideEdges)
                {
                    if (index == edgeIndex)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A zero amount counts as unacceptable, so Process returns false and Status stays
        /// NotProcessed. A proportional amount must lie strictly between -1 and 1; for example, 1.0
        /// is rejected while 0.99 is accepted.
        /// </summary>
        private bool AmountAcceptable
        {
            get
            {
                if (Amount == 0)
                {
                    // Nothing to do.
                    return false;
                }
                if (Proportional)
                {
                    if (Amount <= -1 || Amount >= 1)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Only does work when Status is NotProcessed. A repeat call after success returns true
        /// straight away. After a rejected amount, each call duplicates the mesh again and still
        /// returns false.
        /// </summary>
        public bool Process()
        {
            if (Status == EStatus.NotProcessed)
            {
                // make a duplicate of the original mesh and modify that mesh.
                _resultMesh = Mesh.DuplicateMesh();
                // Surface data is cleared because moving vertices would leave it stale on the
                // copy.
                _resultMesh.ClearSurfaceData();

                BuildElements();
                if (AmountAcceptable)
                {
                    foreach (SlideEdgeChain setc in _slideEdgeChains)
                    {
                        // The 'setc.Process' method modifies the topVertexForEdgeFunc.
                        // HACK: but it is not important for now.
                        setc.ApplySlide(_resultMesh, Amount, Proportional, Smoothness);
                    }
                    Status = EStatus.Succeeded;
                }
            }

            return Succeeded;
        }

        /// <summary>
        /// Unlike ResultMesh, this returns the duplicated mesh even when processing did not
        /// succeed.
        /// </summary>
        public Mesh TargetMesh
        {
            get
            {
                if (_resultMesh == null) { throw new InvalidOperationException("Process must be called before TargetMesh"); }
                return _resultMesh;
            }
        }

        public List<Line> PreviewLines
        {
            get
            {
                if (_resultMesh == null) { throw new InvalidOperationException("Process must be called before PreviewLines"); }
                if (!Succeeded) { throw new InvalidOperationException("PreviewLines can't be called if processing failed"); }

                List<Line> result = new List<Line>();
                if (AmountAcceptable)
                {
                    foreach (SlideEdgeChain setc in _slideEdgeChains)
                    {
                        // The 'setc.Process' method modifies the topVertexForEdgeFunc.
                        // HACK: but it is not important for now.
                        List<Line> lines;
                        setc.PreviewLines(Amount, Proportional, Smoothness, out lines);
                        result.AddRange(lines);
                    }
                    // Sets the status again even though the Succeeded check above already
                    // guarantees it.
                    Status = EStatus.Succeeded;
                }
                return result;
            }
        }

        public Mesh ResultMesh
        {
            get
            {
                if (_resultMesh == null) { throw new InvalidOperationException("Process must be called before ResultMesh"); }
                if (!Succeeded) { throw new InvalidOperationException("ResultMesh can't be called if processing failed"); }
                return _resultMesh;
            }
        }

        /// <summary>
        /// Indices refer to the source mesh's topology vertices. They are reused for the result
        /// mesh only because sliding moves vertices without changing topology.
        /// </summary>
        public HashSet<int> SlidedTopVertices
        {
            get
            {
                if (_resultMesh == null) { throw new InvalidOperationException("Process must be called before SlidedTopVertices"); }
                if (!Succeeded) { throw new InvalidOperationException("SlidedTopVertices can't be called if processing failed"); }
                HashSet<int> result = new HashSet<int>();
                foreach (var smvPair in _slideVertices)
                {
                    // HACK: for now, source and target meshes have same topology vertices.
                    result.Add(smvPair.Value.TopVertexIndex);
                }
                return result;
            }
        }

        public bool Succeeded
        {
            get { return Status == EStatus.Succeeded; }
        }

        public enum EStatus
        {
            NotProcessed,
            Succeeded,
            Failed,
        };

        public EStatus Status { get; private set; }

        /// <summary>
        /// Method needed for Pick method functionality.
        /// </summary>
        public IEnumerable<int> PickEdgeIndices
        {
            get
            {
                List<int> result = new List<int>();
                BuildElements();
                foreach (SlideEdgeChain setc in _slideEdgeChains)
                {
                    result.AddRange(setc.PositiveSlideEdges);
                    result.AddRange(setc.NegativeSlideEdges);
                }
                return result;
            }
        }

        public List<Line> PositiveSlideEdgeLines
        {
            get
            {
                BuildElements();
                return _positiveSlideEdgeLines;
            }
        }

        /// <summary>
        /// Returns Double.MaxValue when neither end of the edge is a slide vertex. BuildElements
        /// must have run first, or _slideVertices is null and this throws.
        /// </summary>
        internal double DistanceToSlideEdge(int edgeIndex, Point3d point)
        {
            double result = Double.MaxValue;
            var ivs = Mesh.TopologyEdges.GetTopologyVertices(edgeIndex);
            foreach (var vi in ivs)
            {
                SlideVertex sv;
                if (_slideVertices.TryGetValue(vi, out sv))
                {
                    var d = point.DistanceTo(Utilities.TopVertexPoint(Mesh, sv.TopVertexIndex));
                    if (d < result)
                    {
                        result = d;
                    }
                }
            }
            return result;
        }
    }
}
