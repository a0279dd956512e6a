/*
 * Works out, for one chain of connected mesh edges, which neighbouring edge each chain vertex
 * slides along on either side of the chain, then moves those vertices. Build must run first: it
 * orients the chain consistently, classifies each adjacent face as lying on the positive or
 * negative side, and fills the per-vertex slide-edge maps. SlideVector turns a signed amount into
 * a translation for one topology vertex, and both PreviewLines and ApplySlide are built on it, so
 * preview and result agree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
  class SlideEdgeChain
  {
    public SlideEdgeChain(Mesh mesh, EdgeChain edgeChain)
    {
      Mesh = mesh;
      EdgeChain = edgeChain;
    }

    public Mesh Mesh { get; private set; }
    public EdgeChain EdgeChain { get; private set; }
    /// <summary>
    /// Both maps go from a topology vertex on the chain to the edge it slides along on that side;
    /// they are null until Build runs.
    /// </summary>
    private Dictionary<int, int> _negSlideEdge; //topvert -> edge
    private Dictionary<int, int> _posSlideEdge; //topvert -> edge
    private List<int> _topVerticesToSlide;

    /// <summary>
    /// Throws if a chain edge has no adjacent face or more than two. When consecutive chain edges
    /// share a vertex, the later entry overwrites that vertex's slide edge.
    /// </summary>
    public void Build()
    {
      // Store original edge chain as 'edgeIndex -> entry' mapping
      var origEdgeChainMap = new Dictionary<int,EdgeChainEntry>();
      for (int entryIndex = 0; entryIndex < EdgeChain.EdgeCount; entryIndex++)
      {
        int edgeIndex = EdgeChain.entries[entryIndex].EdgeIndex;
        origEdgeChainMap[edgeIndex] = EdgeChain.entries[entryIndex];
      }

      // Make sure orientation consistent in 'forward' direction
      var isReversed = new Dictionary<int, bool>();
      // Each entry's connected edge must already have been oriented earlier in the list, otherwise
      // the isReversed lookup throws; an entry with no connected edge starts a new run as not
      // reversed.
      for (int entryIndex = 0; entryIndex < EdgeChain.EdgeCount; entryIndex++)
      {
        int edgeIndex = EdgeChain.entries[entryIndex].EdgeIndex;
        int connEdgeIndex = EdgeChain.entries[entryIndex].ConnectedEdgeIndex;
        if( connEdgeIndex >= 0 )
        {
          var connEdge = origEdgeChainMap[connEdgeIndex];
          var thisEdge = EdgeChain.entries[entryIndex];
          // A shared vertex at end-to-start or start-to-end means both edges run the same way, so
          // the flag is copied; a head-to-head or tail-to-tail meeting flips it.
          if( connEdge.StartVertexIndex == thisEdge.EndVertexIndex ||
              connEdge.EndVertexIndex   == thisEdge.StartVertexIndex )
          {
            isReversed[edgeIndex] = isReversed[connEdgeIndex];
          }
          else
          {
            isReversed[edgeIndex] = !isReversed[connEdgeIndex];
          }
        }
        else
        {
          isReversed[edgeIndex] = false;
        }
      }
        
      var edgeDir = new Dictionary<int, Vector3d>();
      var edgeCenter = new Dictionary<int, Point3d>();
      
      for (int entryIndex = 0; entryIndex < EdgeChain.EdgeCount; entryIndex++)
      {
        var entry = EdgeChain.entries[entryIndex];
        int edgeIndex = entry.EdgeIndex;
        var dir = Utilities.TopVertexPoint(Mesh, entry.EndVertexIndex) - Utilities.TopVertexPoint(Mesh, entry.StartVertexIndex);
        if (isReversed[edgeIndex])
        {
          dir = -dir;
        }
        edgeDir[edgeIndex] = dir;
        var ctr = 0.5 * (Utilities.TopVertexPoint(Mesh, entry.EndVertexIndex) + Utilities.TopVertexPoint(Mesh, entry.StartVertexIndex));
        edgeCenter[edgeIndex] = ctr;
      }

      _negSlideEdge = new Dictionary<int, int>();
      _posSlideEdge = new Dictionary<int, int>();
      _topVerticesToSlide = new List<int>();
      
      for (int entryIndex = 0; entryIndex < EdgeChain.EdgeCount; entryIndex++)
      {
        var entry = EdgeChain.entries[entryIndex];
        int edgeIndex = entry.EdgeIndex;
        int[] connFaces;
        connFaces = Mesh.TopologyEdges.GetConnectedFaces(edgeIndex, out _);
        if (connFaces.Length < 1 || connFaces.Length > 2) 
          throw new InvalidOperationException("SlideEdgeChain.Build: Edge should be manifold");
        var dir = edgeDir[edgeIndex];
        var ctr = edgeCenter[edgeIndex];
        for (int i = 0; i < connFaces.Length; ++i)
        {
          var fi = connFaces[i];
          var f = Mesh.Faces[fi];
          var fctr = Mesh.Faces.GetFaceCenter(fi);
          var fnrm = (Vector3d) Utilities.FaceNormal(Mesh, fi, bAllowLookup: true);
          // The sign of normal·(dir × toFaceCenter) tells the side: with dir +X, the face centre
          // at +Y from the edge centre and normal +Z, the cross product is +Z and the face is
          // positive.
          var xprod = Vector3d.CrossProduct(dir, fctr - ctr);
          if (0 < fnrm * xprod)
          {
            // The slide edge at each endpoint is the other edge of this face meeting at that
            // vertex.
            _posSlideEdge[entry.StartVertexIndex] = Utilities.OtherConnectedEdgeIndex(Mesh, entry.StartVertexIndex, fi, edgeIndex);
            _posSlideEdge[entry.EndVertexIndex] = Utilities.OtherConnectedEdgeIndex(Mesh, entry.EndVertexIndex, fi, edgeIndex);
          }
          else
          {
            _negSlideEdge[entry.StartVertexIndex] = Utilities.OtherConnectedEdgeIndex(Mesh, entry.StartVertexIndex, fi, edgeIndex);
            _negSlideEdge[entry.EndVertexIndex] = Utilities.OtherConnectedEdgeIndex(Mesh, entry.EndVertexIndex, fi, edgeIndex);
          }
          if (!_topVerticesToSlide.Contains(entry.StartVertexIndex)) _topVerticesToSlide.Add(entry.StartVertexIndex);
          if (!_topVerticesToSlide.Contains(entry.EndVertexIndex)) _topVerticesToSlide.Add(entry.EndVertexIndex);
        }
      }
    }

    internal void AddPositiveSlideEdgeLines(List<Line> lines)
    {
      foreach (var kv in _posSlideEdge)
      {
        int topVert = kv.Key;
        int opposingEdge = kv.Value;
        lines.Add(Utilities.OrientedEdgeLine(Mesh, opposingEdge, topVert));
      }
    }

    /// <summary>
    /// A vertex with slide edges on both sides follows a curve through the two edges, so the amount
    /// and smoothness shape the path; otherwise it moves straight along one edge.
    /// </summary>
    protected Vector3d SlideVector(int tvi, double amount, bool proportional, double smoothness)
    {
      //topvertex is between two slide edges -> interpolate using curve
      int idxSlide;
      if (_posSlideEdge.TryGetValue(tvi, out idxSlide) &&
        _negSlideEdge.TryGetValue(tvi, out var idxOppSlideEdge))
      {
        var slideCurve = new TwoEdgeCurve(Mesh, idxOppSlideEdge, idxSlide, proportional);
        var pt = slideCurve.Evaluate(amount, smoothness);
        var orig = Utilities.TopVertexPoint(Mesh, tvi);
        return pt - orig;
      }

      var edgeIndex = -1;
      bool flipDir = false;
      bool succeeded = true;
      // The amount's sign picks the side; if that side has no edge, the other side's edge is used
      // with its direction flipped, so the vertex still moves toward the requested side.
      if (0 <= amount)
      {
        if (!_posSlideEdge.TryGetValue(tvi, out edgeIndex))
        {
          if (_negSlideEdge.TryGetValue(tvi, out edgeIndex))
          {
            flipDir = true;
          }
          else
          {
            succeeded = false;
          }
        }
      }
      else
      {
        if (!_negSlideEdge.TryGetValue(tvi, out edgeIndex))
        {
          if (_posSlideEdge.TryGetValue(tvi, out edgeIndex))
          {
            flipDir = true;
          }
          else
          {
            succeeded = false;
          }
        }
      }
      if (succeeded)
      {
        var otherVertexIndex = Utilities.OtherTopVertexIndex(Mesh, edgeIndex, tvi);
        var vec = Utilities.TopVertexPoint(Mesh, otherVertexIndex) - Utilities.TopVertexPoint(Mesh, tvi);
        if (flipDir)
          vec = -vec;
        // Proportional scales the full edge vector, so 0.25 moves a quarter of the edge; absolute
        // unitizes it first, so 0.25 moves 0.25 units. A zero-length edge fails Unitize and falls
        // through to a zero vector.
        if (proportional || vec.Unitize())
        {
          vec = vec * Math.Abs(amount);
          return vec;
        }
      }
      //something went wrong
      return Vector3d.Zero;
    }

    public void PreviewLines(double amount, bool proportional, double smoothness, out List<Line> lines)
    {
      lines = new List<Line>();

      // Each chain edge is redrawn between its two slid endpoints.
      for (int i = 0; i < EdgeChain.EdgeCount; ++i)
      {
        var entry = EdgeChain.entries[i];
        int edgeIndex = entry.EdgeIndex;
        var vertexIndices = Mesh.TopologyEdges.GetTopologyVertices(edgeIndex);

        //translation vectors for the start and end vertices of the edge
        var vecs = new Vector3d[]{SlideVector(vertexIndices[0], amount, proportional, smoothness),
          SlideVector(vertexIndices[1], amount, proportional, smoothness)};
        var ptns = new Point3d[] { Utilities.TopVertexPoint(Mesh, vertexIndices[0]),
          Utilities.TopVertexPoint(Mesh, vertexIndices[1]) };

        lines.Add(new Line(ptns[0] + vecs[0], ptns[1] + vecs[1]));

        //Add auxiliary lines (i.e. two lines from each end of the edge to the opposite vertex)
        var adjacentFaceIndices = Mesh.TopologyEdges.GetConnectedFaces(edgeIndex);
        // On interior edges up to four guide lines join each slid endpoint to the far vertex of
        // the other edge in each adjacent face; boundary edges get none.
        if (adjacentFaceIndices.Length == 2)
        {
          for (int j = 0; j < 2; ++j)
          {
            for (int k = 0; k < 2; ++k)
            {
              int oppEdgeIndex = Utilities.OtherConnectedEdgeIndex(Mesh, vertexIndices[j], adjacentFaceIndices[k], edgeIndex);
              if (oppEdgeIndex >= 0)
              {
                int oppVertexIndex = Utilities.OtherTopVertexIndex(Mesh, oppEdgeIndex, vertexIndices[j]);
                var pt = Utilities.TopVertexPoint(Mesh, oppVertexIndex);
                lines.Add(new Line(ptns[j] + vecs[j], pt));
              }
            }
          }
        }
      }
    }

    public void ApplySlide(Mesh meshInOut, double amount, bool proportional, double smoothness)
    {
      // Slide vectors are indexed against this object's mesh, so the target must have matching
      // vertex, face and topology counts.
      if (meshInOut.Vertices.Count != Mesh.Vertices.Count ||
        meshInOut.Faces.Count != Mesh.Faces.Count ||
        meshInOut.TopologyEdges.Count != Mesh.TopologyEdges.Count ||
        meshInOut.TopologyVertices.Count != Mesh.TopologyVertices.Count)
      {
        throw new ArgumentException("Incompatible mesh passed to SlideEdgeChain.ApplySlide");
      }
      // Slide all vertices associated with the moved vertices
      foreach (var tvi in _topVerticesToSlide)
      {
        var vec = SlideVector(tvi, amount, proportional, smoothness);
        if (!vec.IsZero)
        {
          // Every mesh vertex sharing the topology vertex moves by the same vector, keeping welded
          // duplicates together; vectors come from this object's mesh geometry but are added to
          // the target's current positions.
          foreach (var i in Mesh.TopologyVertices.MeshVertexIndices(tvi))
          {
            var pt = Utilities.VertexPoint(meshInOut, i);
            meshInOut.Vertices.SetVertex(i, pt + vec);
          }
        }
      }
    }

    /// <summary>
    /// Exposes only the edge indices, not which vertex uses them; both properties are null before
    /// Build.
    /// </summary>
    public IEnumerable<int> PositiveSlideEdges { get { return _posSlideEdge.Values; } }
    public IEnumerable<int> NegativeSlideEdges { get { return _negSlideEdge.Values; } }

  }
}
