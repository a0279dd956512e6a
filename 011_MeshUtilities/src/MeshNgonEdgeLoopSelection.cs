/*
 * Builds edge loops from the selected edges of one mesh object and exposes them as edge formations
 * and display lines. Process runs lazily from the accessors: it starts a new NgonEdgeLoop from
 * each selected edge not already inside an earlier loop, and records in a parallel list which
 * selected edges fall in each loop. When FullFormation is off, each loop for which Complete
 * returns true for its selected edges is replaced by its SubLoop. UnProcess clears the cache, so
 * the next access rebuilds the loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;
using Rhino.DocObjects;

namespace MeshUtilities
{
    class MeshNgonEdgeLoopSelection : MeshEdgeFormationSelection
    {
        // References and locals
        private List<NgonEdgeLoop> _edgeLoops;

        // Internals
        private bool _processed;
        private bool _nakedOnly;
        /// <summary>
        /// Angle tolerance in degrees, passed unchanged to each loop.
        /// </summary>
        private double _cornerAngleTolDeg;

        // Access
        public List<NgonEdgeLoop> EdgeLoops { get { Process(); return _edgeLoops; } }

        /// <summary>
        /// Reading this runs Process through EdgeLoops.
        /// </summary>
        public override IEnumerable<IEdgeFormation> EdgeFormations
        {
            get
            {
                return this.EdgeLoops;
            }
        }

        public override IEnumerable<Line> Lines
        {
            get
            {
                // Collects the lines of every item of every loop, in loop order.
                List<Line> lines = new List<Line>();
                foreach (NgonEdgeLoop edgeLoop in this.EdgeLoops)
                {
                    foreach (NgonEdgeLoopItem item in edgeLoop.Items)
                    {
                        lines.AddRange(item.Lines);
                    }
                }
                return lines;
            }
        }

        // Constructors
        public MeshNgonEdgeLoopSelection(MeshObject meshObject, bool fullLoop, bool nakedOnly, double cornerAngleTolDeg)
            : base(meshObject, fullLoop)
        {
            _nakedOnly = nakedOnly;
            _cornerAngleTolDeg = cornerAngleTolDeg;
            // Leaves the loops unbuilt until the first access.
            UnProcess();
        }

        // Process
        protected override void Process()
        {
            if (_processed)
                return;

            // Create a list to keep track of edges selected in each loop
            _edgeLoops = new List<NgonEdgeLoop>();
            // Parallel to _edgeLoops: entry li lists the selected edges that lie in loop li, seed
            // edge first, in selection order.
            List<List<int>> edgesInEachLoop = new List<List<int>>();

            // For each edge, create a loop and go around
            foreach (int ei in SelectedEdges)
            {
                // Determine if this edge has already been part of a a loop
                bool newLoop = true;
                for (int li = 0; li < _edgeLoops.Count; li++)
                {
                    NgonEdgeLoop el = _edgeLoops[li];
                    List<int> ael = edgesInEachLoop[li];

                    // The first loop containing the edge claims it; an edge that appears twice in
                    // the selection is recorded once.
                    if (el.EdgeIndices.Contains(ei))
                    {
                        newLoop = false;

                        if (ael.Contains(ei))
                            break;

                        // New edge found
                        ael.Add(ei);
                        break;
                    }
                }

                // New edge found, accept this edge
                if (newLoop)
                {
                    // The edge seeds a new loop; later selected edges on the same loop join it
                    // through the check above.
                    _edgeLoops.Add(new NgonEdgeLoop(Mesh, ei, null, _nakedOnly, _cornerAngleTolDeg));
                    edgesInEachLoop.Add(new List<int>() { ei });
                }
            }

            // Reduce loops to sub loops if full formation is not set
            if (!FullFormation)
            {
                // Here ei indexes loops, not edges, and each replacement keeps its index matching
                // edgesInEachLoop.
                for (int ei = 0; ei < _edgeLoops.Count; ei++)
                {
                    NgonEdgeLoop el = _edgeLoops[ei];
                    List<int> ailel = edgesInEachLoop[ei];
                    if (el.Complete(ailel))
                        _edgeLoops[ei] = el.SubLoop(ailel);
                }
            }

            // Set as processed
            _processed = true;
        }

        protected override void UnProcess()
        {
            _processed = false;
            _edgeLoops = null;
        }
    }
}
