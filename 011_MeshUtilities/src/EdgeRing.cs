/*
 * Follows a ring of mesh edges across faces. From a seed edge it repeatedly steps to the edge
 * opposite it in a neighbouring face, first forward through each item's next face, then backward
 * through the first item's previous face. Each EdgeRingItem records its edge, the faces on its two
 * sides and which endpoint is on the left, and derives the neighbouring ring edge and side edges
 * from these. The ring then supplies its edges, the faces between consecutive edges, and polylines
 * through offset points along each edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino.Geometry;

namespace MeshUtilities {
  class EdgeRing : IEdgeFormation {
    /// <summary>
    /// Seeds the ring with the first listed edge, so the list needs at least one element; the list
    /// also bounds the walk.
    /// </summary>
    public EdgeRing(Mesh mesh, IList<int> edgeIndices) : this(mesh, edgeIndices[0], edgeIndices) { }
    /// <summary>
    /// When edgeIndices is given, the walk stops at the first edge outside it, which gives a ring
    /// restricted to those edges. Without it, the walk goes on until it runs out of faces or
    /// returns to the seed.
    /// </summary>
    public EdgeRing(Mesh mesh, int edgeIndex, IList<int> edgeIndices = null) {
      if (edgeIndices != null && !edgeIndices.Contains(edgeIndex)) {
        throw new ArgumentException("Invalid arguments for EdgeRing constructor");
      }
      Mesh = mesh;
      Items = new List<EdgeRingItem>();
      Items.Add(new EdgeRingItem(Mesh, edgeIndex));
      while(true) {
        EdgeRingItem item2Last = this.Items.Last();
        // Each step's shared face and side edges must agree between the two items; a mismatch
        // throws.
        if (!item2Last.CalculateAdjacent(out var tmp1, true)) {
          break;
        }
        if (item2Last.NextFaceIndex != tmp1.PrevFaceIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (item2Last.NextLeftEdgeIndex != tmp1.PrevLeftEdgeIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (item2Last.NextRightEdgeIndex != tmp1.PrevRightEdgeIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (edgeIndices != null && !edgeIndices.Contains(tmp1.EdgeIndex)) {
          break;
        }
        // Coming back to the seed edge closes the ring, but only if the left and right vertices
        // line up with the seed in either pairing; otherwise it throws.
        if (this.Items[0].EdgeIndex == tmp1.EdgeIndex) {
          if (this.Items[0].LeftTopVertexIndex == tmp1.LeftTopVertexIndex && this.Items[0].RightTopVertexIndex == tmp1.RightTopVertexIndex ||
            this.Items[0].LeftTopVertexIndex == tmp1.RightTopVertexIndex && this.Items[0].RightTopVertexIndex == tmp1.LeftTopVertexIndex) {
            break;
          } else {
            throw new Exception("Error in EdgeRing constructor logic");
          }
        } else {
          this.Items.Add(tmp1);
        }
      }
      // do it to the left
      if (this.Items.Last().NextRingEdgeIndex == this.Items[0].EdgeIndex) {
        // no need to go to the left - we've made a full loop around.
        return;
      }
      // Backward steps are prepended, so Items stays in ring order from start to end. Reaching the
      // last item from this side throws, because a loop would already have been closed by the
      // forward walk.
      while (true) {
        if (!this.Items[0].CalculateAdjacent(out var tmp2, false)) {
          break;
        }
        if (tmp2.NextFaceIndex != this.Items[0].PrevFaceIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (tmp2.NextLeftEdgeIndex != this.Items[0].PrevLeftEdgeIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (tmp2.NextRightEdgeIndex != this.Items[0].PrevRightEdgeIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        }
        if (edgeIndices != null && !edgeIndices.Contains(tmp2.EdgeIndex)) {
          break;
        }
        if (this.Items.Last().EdgeIndex == tmp2.EdgeIndex) {
          throw new Exception("Error in EdgeRing constructor logic");
        } else {
          this.Items.Insert(0, tmp2);
        }
      }
    }

    /// <summary>
    /// Builds a fresh ring from the given edges, seeded with the first one; it does not check them
    /// against this ring's items.
    /// </summary>
    internal EdgeRing SubRing(IList<int> edgeIndices) {
      if (this.Items.Count == 0) {
        throw new InvalidOperationException("SubRing called on empty edge ring");
      }
      if (edgeIndices.Count == 0) {
        throw new ArgumentException("SubRing called with invalid arguments");
      }
      return new EdgeRing(Mesh, edgeIndices);
    }

    #region Getters
    public Mesh Mesh { get; private set; }
    public int EdgeRingCount {
      get {
        return 1;
      }
    }

    /// <summary>
    /// Only ring index 0 exists. On a match the item's left vertex is written to
    /// connectedVertexIndex; otherwise that value is left unchanged.
    /// </summary>
    public bool IsEdgeRingEdgeIndex(int edgeRingIndex, int edgeIndex, ref int connectedVertexIndex) {
      if (edgeRingIndex == 0) {
        foreach (EdgeRingItem item in this.Items) {
          if (item.EdgeIndex == edgeIndex) {
            connectedVertexIndex = item.LeftTopVertexIndex;
            return true;
          }
        }
      }
      return false;
    }

    private bool IsLeftTopVertex(int topVertexIndex) {
      foreach (EdgeRingItem item in this.Items) {
        if (item.LeftTopVertexIndex == topVertexIndex) {
          return true;
        }
      }
      return false;
    }

    private bool IsRightTopVertex(int topVertexIndex) {
      foreach (EdgeRingItem item in this.Items) {
        if (item.RightTopVertexIndex == topVertexIndex) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// The offset is measured from each edge's left vertex when refTopVertexIndex is any item's
    /// left vertex, and from the right vertex otherwise, so all points sit on the same side of the
    /// strip. Consecutive points are joined, plus a closing segment for a closed ring, so n items
    /// give n-1 or n lines.
    /// </summary>
    public List<Line> EdgeRingChainLines(int edgeRingIndex, bool proportionalOffset, double offsetAmount, int refTopVertexIndex) {
      List<Line> results = new List<Line>();

      if (edgeRingIndex == 0) {
        bool fromLeft = IsLeftTopVertex(refTopVertexIndex);
        List<Point3d> points = new List<Point3d>();
        foreach (EdgeRingItem item in this.Items) {
          points.Add(item.EdgeOffsetPoint(fromLeft, proportionalOffset, offsetAmount));
        }
        for (int i = 0; i + 1 < points.Count(); i++) {
          results.Add(new Line(points[i], points[i + 1]));
        }
        if (this.Closed) {
          results.Add(new Line(points.Last(), points[0]));
        }
      }
      return results;
    }

    public List<int> RingEdgeIndices {
      get {
        List<int> results = new List<int>();
        foreach (EdgeRingItem item in Items) {
          results.IncludeIfValid(item.EdgeIndex);
        }
        return results;
      }
    }

    public List<EdgeRingItem> Items { get; private set; }
    public List<int> EdgeIndices {
      get {
        List < int > results = new List<int>();
        foreach (EdgeRingItem item in Items) {
          results.Add(item.EdgeIndex);
        }
        return results;
      }
    }
    /// <summary>
    /// A face is counted once for each item that has it on either side, so a face lying between two
    /// consecutive ring edges reaches 2. Example: in an open ring e0, e1 where f0 is e0's next face
    /// and e1's previous face, f0 counts 2 and e1's outer next face counts 1, so only f0 is
    /// returned. Out-of-range and -1 faces are ignored.
    /// </summary>
    public List<int> FaceIndices {
      get {
        int[] counts = new int[this.Mesh.Faces.Count];
        foreach (EdgeRingItem item in Items) {
          if (item.NextFaceIndex >= 0 && item.NextFaceIndex < counts.Length) {
            counts[item.NextFaceIndex]++;
          }
          if (item.PrevFaceIndex >= 0 && item.PrevFaceIndex < counts.Length) {
            counts[item.PrevFaceIndex]++;
          }
        }
        List<int> results = new List<int>();
        foreach (EdgeRingItem item in Items) {
          if (item.NextFaceIndex >= 0 && item.NextFaceIndex < counts.Length && counts[item.NextFaceIndex] >= 2) {
            results.Add(item.NextFaceIndex);
          }
        }
        return results;
      }
    }

    public bool Closed {
      get {
        // True when the edge before the first item is the last item's edge.
        if (this.Items.Count >= 0 && this.Items[0].PrevRingEdgeIndex == this.Items.Last().EdgeIndex) {
          return true;
        }
        return false;
      }
    }
    #endregion
    /// <summary>
    /// One edge in the ring. NextFaceIndex and PrevFaceIndex are the faces on the two sides of the
    /// edge along the walk, and LeftTopVertexIndex and RightTopVertexIndex stay on consistent sides
    /// from item to item.
    /// </summary>
    internal class EdgeRingItem {
      /// <summary>
      /// Without hints, the first topology vertex becomes the left one and the face order comes
      /// from GetConnectedFaces.
      /// </summary>
      public EdgeRingItem(Mesh mesh, int edgeIndex) : this(mesh, edgeIndex, mesh.TopologyEdges.GetTopologyVertices(edgeIndex).I, -1, -1) { }
      public EdgeRingItem(Mesh mesh, int edgeIndex, int leftTopVertexIndex, int nextFaceIndex, int prevFaceIndex) {
        // At most one face hint may be given, and it must be one of the edge's faces.
        if (nextFaceIndex >= 0 && prevFaceIndex >= 0) {
          throw new ArgumentException("Invalid arguments for EdgeRingItem constructor");
        }
        this.Mesh = mesh;
        this.EdgeIndex = edgeIndex;
        int[] faceIndices = this.Mesh.TopologyEdges.GetConnectedFaces(this.EdgeIndex);
        if (nextFaceIndex >= 0 && !faceIndices.Contains(nextFaceIndex)) {
          throw new ArgumentException("EdgeRingItem constructor called with invalid nextFaceIndex");
        }
        if (prevFaceIndex >= 0 && !faceIndices.Contains(prevFaceIndex)) {
          throw new ArgumentException("EdgeRingItem constructor called with invalid prevFaceIndex");
        }
        // An edge with one face gets it as next, and an edge with two faces takes them in order;
        // any other count leaves both sides at -1.
        if (faceIndices.Length == 1) {
          this.NextFaceIndex = faceIndices[0];
          this.PrevFaceIndex = -1;
        } else if (faceIndices.Length == 2) {
          this.NextFaceIndex = faceIndices[0];
          this.PrevFaceIndex = faceIndices[1];
        } else {
          this.NextFaceIndex = -1;
          this.PrevFaceIndex = -1;
        }
        // Example: a boundary edge hinted with prevFaceIndex f starts as next=f, prev=-1, and one
        // flip gives next=-1, prev=f.
        if (nextFaceIndex >= 0 && this.NextFaceIndex != nextFaceIndex) {
          FlipDirection();
        }
        if (prevFaceIndex >= 0 && this.PrevFaceIndex != prevFaceIndex) {
          FlipDirection();
        }
        IndexPair ip = this.Mesh.TopologyEdges.GetTopologyVertices(edgeIndex);
        if (ip.I != leftTopVertexIndex && ip.J != leftTopVertexIndex) {
          throw new ArgumentException("EdgeRingItem constructor called with invalid arguments");
        }
        if (ip.I == leftTopVertexIndex) {
          this.LeftTopVertexIndex = ip.I;
          this.RightTopVertexIndex = ip.J;
        } else {
          this.LeftTopVertexIndex = ip.J;
          this.RightTopVertexIndex = ip.I;
        }
      }

      private void FlipDirection() { 
        // swap these around
        int tmp = this.NextFaceIndex;
        this.NextFaceIndex = this.PrevFaceIndex;
        this.PrevFaceIndex = tmp;
      }

      /// <summary>
      /// The neighbour's left vertex is the other end of the side edge that meets this item's left
      /// vertex, which keeps left and right on the same sides along the ring. The neighbour is
      /// built with the shared face as the matching hint. Returns false when there is no face or
      /// ring edge on that side, or when the hint could not be honoured, as on an edge with more
      /// than two faces.
      /// </summary>
      public bool CalculateAdjacent(out EdgeRingItem item, bool bNext) {
        if (bNext) {
          if (this.NextRingEdgeIndex >= 0) {
            int nextLeftTopVertexIndex = Utilities.OtherTopVertexIndex(this.Mesh, this.NextLeftEdgeIndex, this.LeftTopVertexIndex);
            item = new EdgeRingItem(this.Mesh, this.NextRingEdgeIndex, nextLeftTopVertexIndex, -1, this.NextFaceIndex);
            if (item.PrevFaceIndex == this.NextFaceIndex) {
              return true;
            } else {
              item = null;
              return false;
            }
          }
        } else {
          if (this.PrevRingEdgeIndex >= 0) {
            int prevLeftTopVertexIndex = Utilities.OtherTopVertexIndex(this.Mesh, this.PrevLeftEdgeIndex, this.LeftTopVertexIndex);
            item = new EdgeRingItem(this.Mesh, this.PrevRingEdgeIndex, prevLeftTopVertexIndex, this.PrevFaceIndex, -1);
            if (item.NextFaceIndex == this.PrevFaceIndex) {
              return true;
            } else {
              item = null;
              return false;
            }
          }
        }
        item = null;
        return false;
      }
      public int EdgeIndex { get; private set; }
      public int NextFaceIndex { get; private set; }
      public int PrevFaceIndex { get; private set; }
      public int LeftTopVertexIndex { get; private set; }
      public int RightTopVertexIndex { get; private set; }
      /// <summary>
      /// The four side-edge properties and the two ring-edge properties return -1 when the item has
      /// no face on that side.
      /// </summary>
      public int NextLeftEdgeIndex {
        get {
          if (this.NextFaceIndex == -1) {
            return -1;
          }
          return Utilities.OtherConnectedEdgeIndex(this.Mesh, this.LeftTopVertexIndex, this.NextFaceIndex, this.EdgeIndex);
        }
      }
      public int NextRightEdgeIndex {
        get {
          if (this.NextFaceIndex == -1) {
            return -1;
          }
          return Utilities.OtherConnectedEdgeIndex(this.Mesh, this.RightTopVertexIndex, this.NextFaceIndex, this.EdgeIndex);
        }
      }
      public int PrevLeftEdgeIndex {
        get {
          if (this.PrevFaceIndex == -1) {
            return -1;
          }
          return Utilities.OtherConnectedEdgeIndex(this.Mesh, this.LeftTopVertexIndex, this.PrevFaceIndex, this.EdgeIndex);
        }
      }
      public int PrevRightEdgeIndex {
        get {
          if (this.PrevFaceIndex == -1) {
            return -1;
          }
          return Utilities.OtherConnectedEdgeIndex(this.Mesh, this.RightTopVertexIndex, this.PrevFaceIndex, this.EdgeIndex);
        }
      }
      public int NextRingEdgeIndex {
        get {
          if (this.NextFaceIndex == -1) {
            return -1;
          }
          return Utilities.OppositeEdgeIndex(this.Mesh, this.NextFaceIndex, this.EdgeIndex);
        }
      }
      public int PrevRingEdgeIndex {
        get {
          if (this.PrevFaceIndex == -1) {
            return -1;
          }
          return Utilities.OppositeEdgeIndex(this.Mesh, this.PrevFaceIndex, this.EdgeIndex);
        }
      }

      public Mesh Mesh { get; private set; }
      public Point3d LeftVertexPoint {
        get {
          return Utilities.TopVertexPoint(this.Mesh, this.LeftTopVertexIndex);
        }
      }
      public Point3d RightVertexPoint {
        get {
          return Utilities.TopVertexPoint(this.Mesh, this.RightTopVertexIndex);
        }
      }
      /// <summary>
      /// Splits the edge at a distance from the chosen vertex, given either as a proportion or as
      /// an absolute length depending on proportionalOffset.
      /// </summary>
      internal Point3d EdgeOffsetPoint(bool fromLeft, bool proportionalOffset, double offsetAmount) {
        Utilities.EdgeSplitArgs esArgs = new Utilities.EdgeSplitArgs(Mesh, EdgeIndex, fromLeft ? this.LeftTopVertexIndex : RightTopVertexIndex);
        if (proportionalOffset) {
          esArgs.ProportionalDistance = offsetAmount;
        } else {
          esArgs.AbsoluteDistance = offsetAmount;
        }
        return esArgs.SplitPoint;
      }
    }
  }
}
