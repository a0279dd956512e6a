/*
 * Traces a loop of mesh topology edges from a starting edge and records, for each edge, the faces
 * on its left and right and those faces' side edges at each end. The constructor walks forward
 * with EdgeLoopItem.CalculateAdjacent, then walks backward when the forward walk did not return to
 * the first edge, linking items through PrevItem and NextItem. A loop that comes back to its first
 * edge is joined into a ring. Walking stops where the faces around a vertex give no single next
 * edge, at a non-naked edge when only naked edges are wanted, or at an edge outside a supplied
 * list. The finished Items feed the side offset lines, the ring edge lists and plotting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Geometry;

namespace MeshUtilities
{
  class EdgeLoopHelper : IEdgeFormation
  {
    #region IEdgeFormation

    /// <summary>
    /// Two side rings: index 0 is the left side of the loop and 1 is the right.
    /// </summary>
    public int EdgeRingCount { get { return 2; } }

    /// <summary>
    /// Any ring index other than 0 is treated as the right side. On a match, connectedVertexIndex
    /// receives the loop vertex where edgeIndex touches the loop: the item's start vertex for its
    /// start side edge, or its end vertex for its end side edge. On no match it is left untouched.
    /// </summary>
    public bool IsEdgeRingEdgeIndex(int edgeRingIndex, int edgeIndex, ref int connectedVertexIndex)
    {
      // Left = 0, Right = 1
      if (0 == edgeRingIndex)
        return IsLeftRingEdgeIndex(edgeIndex, ref connectedVertexIndex);

      return IsRightRingEdgeIndex(edgeIndex, ref connectedVertexIndex);
    }

    /// <summary>
    /// offsetAmount reaches EdgeSplitArgs as ProportionalDistance when proportionalOffset is true,
    /// otherwise as AbsoluteDistance.
    /// </summary>
    public List<Line> EdgeRingChainLines(int edgeRingIndex, bool proportionalOffset, double offsetAmount, int refTopVertexIndex)
    {
      // Left = 0, Right = 1
      if (0 == edgeRingIndex)
        return LeftOffsetChainLines(proportionalOffset, offsetAmount);

      return RightOffsetChainLines(proportionalOffset, offsetAmount);
    }
    #endregion

    #region private implementation
    /// <summary>
    /// Items lacking a left side edge at either end give Line.Unset and are skipped, so the list
    /// can be shorter than Items and is not indexed by item.
    /// </summary>
    internal List<Line> LeftOffsetChainLines(bool proportionalOffset, double distance)
    {
      var lines = new List<Line>();
      foreach (var item in Items)
      {
        Line l = item.LeftOffsetLine(proportionalOffset, distance);
        if (l != Line.Unset)
          lines.Add(l);
      }

      return lines;
    }

    internal List<Line> RightOffsetChainLines(bool proportionalOffset, double distance)
    {
      var lines = new List<Line>();
      foreach (var item in Items)
      {
        Line l = item.RightOffsetLine(proportionalOffset, distance);
        if (l != Line.Unset)
          lines.Add(l);
      }

      return lines;
    }

    /// <summary>
    /// Scans items in loop order and returns at the first item whose start or end side edge
    /// matches; within an item the start side is tested first.
    /// </summary>
    internal bool IsLeftRingEdgeIndex(int edgeIndex, ref int connectedChainVertexIndex)
    {
      foreach (var item in Items)
      {
        if (item.LeftStartEdgeIndex == edgeIndex)
        {
          connectedChainVertexIndex = item.StartTopVertexIndex;
          return true;
        }
        if (item.LeftEndEdgeIndex == edgeIndex)
        {
          connectedChainVertexIndex = item.EndTopVertexIndex;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Same scan as IsLeftRingEdgeIndex, using the right-side edges.
    /// </summary>
    internal bool IsRightRingEdgeIndex(int edgeIndex, ref int connectedChainVertexIndex)
    {
      foreach (var item in Items)
      {
        if (item.RightStartEdgeIndex == edgeIndex)
        {
          connectedChainVertexIndex = item.StartTopVertexIndex;
          return true;
        }
        if (item.RightEndEdgeIndex == edgeIndex)
        {
          connectedChainVertexIndex = item.EndTopVertexIndex;
          return true;
        }
      }
      return false;
    }
    #endregion

    /// <summary>
    /// The new helper keeps this mesh and the naked-only setting, starts from edgeIndices[0] and
    /// walks only through listed edges. Listed edges that cannot be reached from the start through
    /// other listed edges are therefore left out.
    /// </summary>
    public EdgeLoopHelper SubLoop(IList<int> edgeIndices)
    {
      if (Items.Count == 0)
        throw new InvalidOperationException("SubLoop called on empty edge loop");

      if (edgeIndices.Count == 0)
        throw new ArgumentException("SubLoop called with invalid arguments");

      return new EdgeLoopHelper(Mesh, edgeIndices, _onlyNaked);
    }

    #region class AdjacentCalculationData
    /// <summary>
    /// Input of the private CalculateAdjacent. Vertex is the pivot vertex, Edge the current loop
    /// edge, and Face0 and Face1 the faces on its two sides, where Face0 must exist. Edge0 and
    /// Edge1 are those faces' side edges at Vertex. On output the caller reads only Edge, Face0 and
    /// Face1, which describe the next loop edge and its side faces.
    /// </summary>
    internal class AdjacentCalculationData
    {
      public int Vertex { get; set; }
      public int Edge { get; set; }
      public int Face0 { get; set; }
      public int Face1 { get; set; }
      public int Edge0 { get; set; }
      public int Edge1 { get; set; }
    }
    #endregion

    #region class EdgeLoopItem

    /// <summary>
    /// One loop edge traversed from StartTopVertexIndex to EndTopVertexIndex. Left and right are
    /// fixed by this traversal direction, not by the edge's stored vertex order.
    /// </summary>
    internal class EdgeLoopItem : IEdgeLoopItem
    {
      private Mesh _mesh;
      /// <summary>
      /// -2 marks a value not yet computed, because -1 already stands for a missing index
      /// throughout this class.
      /// </summary>
      private int _endTopVertexIndex = -2;

      public EdgeLoopItem(Mesh mesh, int startTopVertexIndex, int edgeIndex)
      {
        PrevItem = null;
        NextItem = null;
        _mesh = mesh;
        StartTopVertexIndex = startTopVertexIndex;
        EdgeIndex = edgeIndex;
        LeftFaceIndex = CalculateFaceIndex(true);
        RightFaceIndex = CalculateFaceIndex(false);

        // NOTE: this is a hack work-around for this edge case issue.
        // Some of our often used meshes have a large number of naked edges that
        // belong to only 1 face and those edges are just about dead center
        // horizontally and a few [depending on the position of a particular edge in the
        // list of edges passed to the constructor of our EdgeLoopHelper]
        // appear in EdgeLoopHelper as what looks like flipped LeftFaceIndex and RightFaceIndex
        // for that particular EdgeLoopItem.
        // When this happens we always need to use the naked (i.e. openEdgeFace) index for the LeftFaceIndex
        // so we check that the FaceIndex that we declare as LeftFaceIndex isn't naked and
        // try to find the naked index for that edge for LeftFaceIndex. I am sure the original
        // code is less forgiving of this unique edge than we are so could be some minor side
        // effect of using a definitive LeftFaceIndex that I don't know about.
        if (LeftFaceIndex == -1 && RightFaceIndex >= 0)
        {
          int[] edges = Utilities.OtherConnectedFaces(_mesh, EdgeIndex, RightFaceIndex);
          if (edges.Length != 0)
            LeftFaceIndex = edges[0];
        }
        else if (RightFaceIndex == -1 && LeftFaceIndex >= 0)
        {
          int[] edges = Utilities.OtherConnectedFaces(_mesh, EdgeIndex, LeftFaceIndex);
          if (edges.Length != 0)
            RightFaceIndex = edges[0];
        }

      }

      /// <summary>
      /// Blank item for CalculateAdjacent to fill. EdgeIndex and StartTopVertexIndex must be set
      /// before EndTopVertexIndex is read, or the read throws. The value is cached on that first
      /// read, so those two must not change afterwards.
      /// </summary>
      public EdgeLoopItem(Mesh mesh)
      {
        PrevItem = null;
        NextItem = null;
        _mesh = mesh;
        StartTopVertexIndex = -1;
        EdgeIndex = -1;
        LeftFaceIndex = -1;
        RightFaceIndex = -1;
      }

      public override IEdgeLoopItem PrevItem { get; set; }
      public override IEdgeLoopItem NextItem { get; set; }
      public override int EdgeIndex { get; set; }
      public override int StartTopVertexIndex { get; set; }
      /// <summary>
      /// Computed on first read from the edge and the start vertex, then cached. Throws when the
      /// item is blank or when Utilities.OtherTopVertexIndex returns -1.
      /// </summary>
      public override int EndTopVertexIndex
      {
        get
        {
          if (_endTopVertexIndex == -2)
          {
            if ( (EdgeIndex == -1) || (StartTopVertexIndex == -1) )
              throw new InvalidOperationException("EndTopVertexIndex called for incomplete item");

            int i = Utilities.OtherTopVertexIndex(_mesh, EdgeIndex, StartTopVertexIndex);
            if (i == -1)
              throw new InvalidOperationException("EndTopVertexIndex called for invalid item");

            _endTopVertexIndex = i;
          }
          return _endTopVertexIndex;
        }
      }

      public override int LeftFaceIndex { get; set; }
      public override int RightFaceIndex { get; set; }

      #region private helpers
      /// <summary>
      /// The index Utilities.OtherConnectedEdgeIndex gives for the start vertex, the left face and
      /// this edge, or -1 without a left face. The other three side-edge properties follow the same
      /// pattern with the other vertex or face.
      /// </summary>
      public override int LeftStartEdgeIndex
      {
        get
        {
          if (LeftFaceIndex == -1)
            return -1;

          return (Utilities.OtherConnectedEdgeIndex(_mesh, StartTopVertexIndex, LeftFaceIndex, EdgeIndex));
        }
      }

      public override int RightStartEdgeIndex
      {
        get
        {
          if (RightFaceIndex == -1)
            return -1;

          return (Utilities.OtherConnectedEdgeIndex(_mesh, StartTopVertexIndex, RightFaceIndex, EdgeIndex));
        }
      }

      public override int LeftEndEdgeIndex
      {
        get
        {
          if (LeftFaceIndex == -1)
            return -1;

          return (Utilities.OtherConnectedEdgeIndex(_mesh, EndTopVertexIndex, LeftFaceIndex, EdgeIndex));
        }
      }

      public override int RightEndEdgeIndex
      {
        get
        {
          if (RightFaceIndex == -1)
            return -1;

          return (Utilities.OtherConnectedEdgeIndex(_mesh, EndTopVertexIndex, RightFaceIndex, EdgeIndex));
        }
      }

      /// <summary>
      /// The far vertex that Utilities.OtherTopVertexIndex gives for the left start edge and the
      /// start vertex.
      /// </summary>
      public int LeftStartVertexIndex
      {
        get { return Utilities.OtherTopVertexIndex(_mesh, LeftStartEdgeIndex, StartTopVertexIndex); }
      }

      public int LeftEndVertexIndex
      {
        get { return Utilities.OtherTopVertexIndex(_mesh, LeftEndEdgeIndex, EndTopVertexIndex); }
      }

      public override Point3d StartVertexPoint { get { return Utilities.TopVertexPoint(_mesh, StartTopVertexIndex); } }
      public override Point3d EndVertexPoint { get { return Utilities.TopVertexPoint(_mesh, EndTopVertexIndex); } }

      public Line EdgeLine { get { return new Line { From = StartVertexPoint, To = EndVertexPoint }; } }

      /// <summary>
      /// Fills item with the neighbouring edge: past the end vertex when bNext is true, before the
      /// start vertex otherwise. The checks demand a set edge, both vertices and at least one face,
      /// plus an end-side edge for each present face; those end-side checks apply even to a
      /// backward step.
      /// </summary>
      public override bool CalculateAdjacent(IEdgeLoopItem item, bool bNext)
      {
        if (EdgeIndex == -1)
          throw new InvalidOperationException("Invalid state for CalculateNext call");
        if (EndTopVertexIndex == -1 || StartTopVertexIndex == -1)
          throw new InvalidOperationException("Invalid state for CalculateNext call");
        if (LeftFaceIndex == -1 && RightFaceIndex == -1)
          throw new InvalidOperationException("Invalid state for CalculateNext call");
        if (LeftFaceIndex >= 0 && LeftEndEdgeIndex == -1)
          throw new InvalidOperationException("Invalid state for CalculateNext call");
        if (RightFaceIndex >= 0 && RightEndEdgeIndex == -1)
          throw new InvalidOperationException("Invalid state for CalculateNext call");

        AdjacentCalculationData dataOut;
        // The side that has a face goes in as Face0 because the private CalculateAdjacent requires
        // Face0 and Edge0. With no left face, the right side is passed as Face0 and the resulting
        // faces are swapped back into left and right.
        if (bNext)
        {
          if (LeftFaceIndex >= 0)
          {
            var dataIn = new AdjacentCalculationData()
            {
              Vertex = EndTopVertexIndex,
              Edge = EdgeIndex,
              Face0 = LeftFaceIndex,
              Face1 = RightFaceIndex,
              Edge0 = LeftEndEdgeIndex,
              Edge1 = RightEndEdgeIndex
            };
            if (CalculateAdjacent(dataIn, out dataOut))
            {
              item.EdgeIndex = dataOut.Edge;
              item.LeftFaceIndex = dataOut.Face0;
              item.RightFaceIndex = dataOut.Face1;
              // The next edge begins where this one ends, so chained items keep one direction.
              item.StartTopVertexIndex = EndTopVertexIndex;
              return true;
            }
            return false;
          }

          var newDataIn = new AdjacentCalculationData()
          {
            Vertex = EndTopVertexIndex,
            Edge = EdgeIndex,
            Face0 = RightFaceIndex,
            Face1 = LeftFaceIndex,
            Edge0 = RightEndEdgeIndex,
            Edge1 = LeftEndEdgeIndex
          };
          if (CalculateAdjacent(newDataIn, out dataOut))
          {
            item.EdgeIndex = dataOut.Edge;
            item.LeftFaceIndex = dataOut.Face1;
            item.RightFaceIndex = dataOut.Face0;
            item.StartTopVertexIndex = EndTopVertexIndex;
            return true;
          }
          return false;
        }

        if (LeftFaceIndex >= 0)
        {
          var dataIn = new AdjacentCalculationData()
          {
            Vertex = StartTopVertexIndex,
            Edge = EdgeIndex,
            Face0 = LeftFaceIndex,
            Face1 = RightFaceIndex,
            Edge0 = LeftStartEdgeIndex,
            Edge1 = RightStartEdgeIndex
          };
          if (CalculateAdjacent(dataIn, out dataOut))
          {
            item.EdgeIndex = dataOut.Edge;
            item.LeftFaceIndex = dataOut.Face0;
            item.RightFaceIndex = dataOut.Face1;
            // Stepping backward, the new item starts at the found edge's far vertex and so ends at
            // this item's start, keeping the loop's direction.
            item.StartTopVertexIndex = Utilities.OtherTopVertexIndex(_mesh, dataOut.Edge, StartTopVertexIndex);
            return true;
          }
          return false;
        }

        var dataIn2 = new AdjacentCalculationData()
        {
          Vertex = StartTopVertexIndex,
          Edge = EdgeIndex,
          Face0 = RightFaceIndex,
          Face1 = LeftFaceIndex,
          Edge0 = RightStartEdgeIndex,
          Edge1 = LeftStartEdgeIndex
        };
        if (CalculateAdjacent(dataIn2, out dataOut))
        {
          item.EdgeIndex = dataOut.Edge;
          item.LeftFaceIndex = dataOut.Face1;
          item.RightFaceIndex = dataOut.Face0;
          item.StartTopVertexIndex = Utilities.OtherTopVertexIndex(_mesh, dataOut.Edge, StartTopVertexIndex);
          return true;
        }
        return false;
      }

      /// <summary>
      /// Picks the edge that continues the loop past dataIn.Vertex. It crosses from each side face
      /// through its side edge to the neighbouring face and takes that face's other edge at the
      /// vertex. Returns false when the faces around the vertex give no single continuation. Throws
      /// when Face0, Edge0 or Edge is missing, or when a face yields no other edge at the vertex.
      /// </summary>
      private bool CalculateAdjacent(AdjacentCalculationData dataIn, out AdjacentCalculationData dataOut)
      {
        if (dataIn.Face0 < 0 || dataIn.Edge0 < 0 || dataIn.Edge < 0)
          throw new ArgumentException("Invalid arguments for CalculateAdjacent");

        dataOut = null;
        // This edge has a face on one side only.
        if (dataIn.Face1 < 0)
        {
          // Exactly one face must lie across Edge0 besides Face0; none or several end the walk.
          var aFace0Faces = Utilities.OtherConnectedFaces(_mesh, dataIn.Edge0, dataIn.Face0);
          if (aFace0Faces.Length == 1)
          {
            int edgeIndex = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, aFace0Faces[0], dataIn.Edge0);
            if (edgeIndex == -1)
              throw new InvalidOperationException("Invalid call to CalculateAdjacent call");

            var faces = Utilities.OtherConnectedFaces(_mesh, edgeIndex, aFace0Faces[0]);
            // No face beyond the candidate edge other than the neighbour face: the candidate is
            // accepted with Face1 = -1.
            if (faces.Length == 0)
            {
              dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = aFace0Faces[0], Face1 = -1, Edge0 = dataIn.Edge0, Edge1 = -1 };
              return true;
            }

            // One further face: accepted only if that face's other edge at the vertex has exactly
            // one connected face and is not Edge0 itself, otherwise the walk stops.
            if (faces.Length == 1)
            {
              int edgeIndex2 = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, faces[0], edgeIndex);
              if (edgeIndex2 == -1)
                throw new InvalidOperationException("Invalid call to CalculateAdjacent call");
              if (_mesh.TopologyEdges.GetConnectedFaces(edgeIndex2).Length == 1)
              {
                if (dataIn.Edge0 != edgeIndex2)
                {
                  dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = aFace0Faces[0], Face1 = faces[0], Edge0 = dataIn.Edge0, Edge1 = edgeIndex2 };
                  return true;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          return false;
        }
        else
        {
          // Both sides have faces; look across each side edge.
          var aFace0Faces = Utilities.OtherConnectedFaces(_mesh, dataIn.Edge0, dataIn.Face0);
          var aFace1Faces = Utilities.OtherConnectedFaces(_mesh, dataIn.Edge1, dataIn.Face1);

          if (aFace0Faces.Length == 0 && aFace1Faces.Length == 0)
            return false;

          // A side edge with more than one face besides its own side face stops the walk.
          if (aFace0Faces.Length > 1 || aFace1Faces.Length > 1)
            return false;

          // Both neighbour faces must differ and meet the vertex at the same other edge, which
          // then continues the loop. Example: with four quads around the vertex, left face L and
          // right face R have side edges across which lie L2 and R2. L2 and R2 share the one
          // remaining edge at the vertex, so that edge is chosen. With five faces, L2 and R2 reach
          // different edges and false is returned.
          if (aFace0Faces.Length == 1 && aFace1Faces.Length == 1)
          {
            if (aFace0Faces[0] != aFace1Faces[0])
            {
              int edgeIndex1 = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, aFace0Faces[0], dataIn.Edge0);
              int edgeIndex2 = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, aFace1Faces[0], dataIn.Edge1);

              if (-1 == edgeIndex1 || -1 == edgeIndex2)
                throw new InvalidOperationException("Invalid call to CalculateAdjacent call");

              if (edgeIndex1 == edgeIndex2)
              {
                if (dataIn.Edge0 != dataIn.Edge1)
                {
                  dataOut = new AdjacentCalculationData() { Edge = edgeIndex1, Vertex = dataIn.Vertex, Face0 = aFace0Faces[0], Face1 = aFace1Faces[0], Edge0 = dataIn.Edge0, Edge1 = dataIn.Edge1 };
                  return true;
                }
                return false;
              }
              return false;
            }
            return false;
          }

          // Only the Face0 side has a neighbour, so the one-sided rule above is applied on that
          // side.
          if (aFace0Faces.Length == 1)
          {
            int edgeIndex = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, aFace0Faces[0], dataIn.Edge0);
            if (-1 == edgeIndex)
              throw new InvalidOperationException("Invalid call to CalculateAdjacent call");

            var faces = Utilities.OtherConnectedFaces(_mesh, edgeIndex, aFace0Faces[0]);
            if (faces.Length == 0)
            {
              dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = aFace0Faces[0], Face1 = -1, Edge0 = dataIn.Edge0, Edge1 = -1 };
              return true;
            }

            if (faces.Length == 1)
            {
              int edgeIndex2 = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, faces[0], edgeIndex);
              if (edgeIndex2 == -1)
                throw new InvalidOperationException("Invalid call to CalculateAdjacent call");
              if (_mesh.TopologyEdges.GetConnectedFaces(edgeIndex2).Length == 1)
              {
                if (dataIn.Edge0 != edgeIndex2)
                {
                  dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = aFace0Faces[0], Face1 = faces[0], Edge0 = dataIn.Edge0, Edge1 = edgeIndex2 };
                  return true;
                }
                return false;
              }
              return false;
            }
            return false;
          }

          // Mirror of the previous case for the Face1 side; the results are placed so Face1 stays
          // on the input's Face1 side.
          if (aFace1Faces.Length == 1)
          {
            int edgeIndex = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, aFace1Faces[0], dataIn.Edge1);
            if (-1 == edgeIndex)
              throw new InvalidOperationException("Invalid call to CalculateAdjacent call");

            var faces = Utilities.OtherConnectedFaces(_mesh, edgeIndex, aFace1Faces[0]);
            if (faces.Length == 0)
            {
              dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = -1, Face1 = aFace1Faces[0], Edge0 = -1, Edge1 = dataIn.Edge1 };
              return true;
            }
 
            if (faces.Length == 1)
            {
              int edgeIndex2 = Utilities.OtherConnectedEdgeIndex(_mesh, dataIn.Vertex, faces[0], edgeIndex);
              if (edgeIndex2 == -1)
                throw new InvalidOperationException("Invalid call to CalculateAdjacent call");
              if (_mesh.TopologyEdges.GetConnectedFaces(edgeIndex2).Length == 1)
              {
                if (edgeIndex2 != dataIn.Edge1)
                {
                  dataOut = new AdjacentCalculationData() { Edge = edgeIndex, Vertex = dataIn.Vertex, Face0 = faces[0], Face1 = aFace1Faces[0], Edge0 = edgeIndex2, Edge1 = dataIn.Edge1 };
                  return true;
                }
                return false;
              }
              return false;
            }
            return false;
          }
          throw new NotImplementedException("Implementation of CalculateAdjacent not complete");
        }
      }
      #endregion

      private int CalculateFaceIndex(bool bLeft)
      {
        var indexPair = _mesh.TopologyEdges.GetTopologyVertices(EdgeIndex);
        bool bReverse = indexPair.J == StartTopVertexIndex;

        // Reading EndTopVertexIndex here fills its cache during construction, so it throws if
        // OtherTopVertexIndex returns -1.
        Point3d point = Utilities.TopVertexPoint(_mesh, StartTopVertexIndex);
        Vector3d vector = Utilities.TopVertexPoint(_mesh, EndTopVertexIndex) - point;

        bool[] revArray;
        int[] connectedFaces = _mesh.TopologyEdges.GetConnectedFaces(EdgeIndex, out revArray);
        for (int i = 0; i < connectedFaces.Length; i++)
        {
          if ((revArray[i] != bReverse) == bLeft)
            return connectedFaces[i];
        }
        return -1;
      }

      /// <summary>
      /// Returns Line.Unset unless the left face has side edges at both ends. Otherwise it joins
      /// the SplitPoint values of EdgeSplitArgs built on the start side edge with the start vertex
      /// and on the end side edge with the end vertex.
      /// </summary>
      public override Line LeftOffsetLine(bool proportionalOffset, double distance)
      {
        Line offsetLine = Line.Unset;
        if (LeftStartEdgeIndex >= 0 && LeftEndEdgeIndex >= 0)
        {
          var startVertexSplitArgs = new Utilities.EdgeSplitArgs(_mesh, LeftStartEdgeIndex, StartTopVertexIndex);
          var endVertexSplitArgs = new Utilities.EdgeSplitArgs(_mesh, LeftEndEdgeIndex, EndTopVertexIndex);

          if (proportionalOffset)
          {
            startVertexSplitArgs.ProportionalDistance = distance;
            endVertexSplitArgs.ProportionalDistance = distance;
          }
          else
          {
            startVertexSplitArgs.AbsoluteDistance = distance;
            endVertexSplitArgs.AbsoluteDistance = distance;
          }

          offsetLine.From = startVertexSplitArgs.SplitPoint;
          offsetLine.To = endVertexSplitArgs.SplitPoint;
        }
        return offsetLine;
      }

      /// <summary>
      /// Right-side counterpart of LeftOffsetLine.
      /// </summary>
      public override Line RightOffsetLine(bool proportionalOffset, double distance)
      {
        Line offsetLine = Line.Unset;
        if (RightStartEdgeIndex >= 0 && RightEndEdgeIndex >= 0)
        {
          var startVertexSplitArgs = new Utilities.EdgeSplitArgs(_mesh, RightStartEdgeIndex, StartTopVertexIndex);
          var endVertexSplitArgs = new Utilities.EdgeSplitArgs(_mesh, RightEndEdgeIndex, EndTopVertexIndex);

          if (proportionalOffset)
          {
            startVertexSplitArgs.ProportionalDistance = distance;
            endVertexSplitArgs.ProportionalDistance = distance;
          }
          else
          {
            startVertexSplitArgs.AbsoluteDistance = distance;
            endVertexSplitArgs.AbsoluteDistance = distance;
          }

          offsetLine.From = startVertexSplitArgs.SplitPoint;
          offsetLine.To = endVertexSplitArgs.SplitPoint;
        }
        return offsetLine;
      }
    }
    #endregion

    #region class members
    public EdgeLoopHelper(Mesh mesh, int edgeIndex, bool onlyNaked)
      : this(mesh, mesh.TopologyEdges.GetTopologyVertices(edgeIndex).I, edgeIndex, null, onlyNaked)
    { }

    public EdgeLoopHelper(Mesh mesh, IList<int> edgeIndices, bool onlyNaked)
      : this(mesh, mesh.TopologyEdges.GetTopologyVertices(edgeIndices[0]).I, edgeIndices[0], edgeIndices, onlyNaked)
    { }

    /// <summary>
    /// When a list is given it must contain e0, and when onlyNaked is set e0 must have exactly one
    /// connected face; otherwise ArgumentException is thrown.
    /// </summary>
    public EdgeLoopHelper(Mesh mesh, int v0, int e0, IList<int> edgeIndices, bool onlyNaked)
    {
      if (edgeIndices != null && !edgeIndices.Contains(e0))
        throw new ArgumentException("Invalid arguments for EdgeLoopHelper ctor");

      _mesh = mesh;
      _onlyNaked = onlyNaked;
      if (_onlyNaked && _mesh.TopologyEdges.GetConnectedFaces(e0).Length != 1)
        throw new ArgumentException("Invalid edge argument for EdgeLoopHelper");

      Items = new List<IEdgeLoopItem>();
      Items.Add(new EdgeLoopItem(mesh, v0, e0));
      // Each new item continues from the last item's end vertex. The walk stops when
      // CalculateAdjacent finds nothing or a filter rejects the edge, and a rejected item is
      // discarded.
      while (true)
      {
        var nextItem = new EdgeLoopItem(mesh);
        if (!Items.Last().CalculateAdjacent(nextItem, true))
          break;

        if (_onlyNaked && _mesh.TopologyEdges.GetConnectedFaces(nextItem.EdgeIndex).Length != 1)
          break;

        if (edgeIndices != null && !edgeIndices.Contains(nextItem.EdgeIndex))
          break;

        // Reaching the first edge again closes the ring when its side edges match the first item's
        // in the same or swapped left/right order; any other combination throws.
        if (nextItem.EdgeIndex == Items[0].EdgeIndex)
        {
          if ((nextItem.LeftStartEdgeIndex == Items[0].LeftStartEdgeIndex && nextItem.RightStartEdgeIndex == Items[0].RightStartEdgeIndex))
          {
            Items[0].PrevItem = Items[Items.Count - 1];
            Items[Items.Count - 1].NextItem = Items[0];
            break;
          }
          else if ((nextItem.LeftStartEdgeIndex == Items[0].RightStartEdgeIndex && nextItem.RightStartEdgeIndex == Items[0].LeftStartEdgeIndex))
          {
            Items[0].PrevItem = Items[Items.Count - 1];
            Items[Items.Count - 1].NextItem = Items[0];
            break;
          }
          else
          {
            throw new NotImplementedException("Implementation not complete");
          }
        }

        nextItem.PrevItem = Items[Items.Count -1];
        Items[Items.Count - 1].NextItem = nextItem;
        
        Items.Add(nextItem);
      }

      // If chain is not closed, work prev direction
      if (Items[0].PrevItem == null)
      {
        // Backward walk from the current first item, inserting new items at the front. Closing
        // against the last item returns from the constructor.
        while (true)
        {
          var prevItem = new EdgeLoopItem(mesh);
          if (!Items[0].CalculateAdjacent(prevItem, false))
            break;

          if (_onlyNaked && _mesh.TopologyEdges.GetConnectedFaces(prevItem.EdgeIndex).Length != 1)
            break;

          if (edgeIndices != null && !edgeIndices.Contains(prevItem.EdgeIndex))
            break;

          if (prevItem.EdgeIndex == Items[Items.Count - 1].EdgeIndex)
          {
            if ((prevItem.LeftStartEdgeIndex == Items[Items.Count - 1].LeftStartEdgeIndex && prevItem.RightStartEdgeIndex == Items[Items.Count - 1].RightStartEdgeIndex))
            {
              Items[0].PrevItem = Items[Items.Count - 1];
              Items[Items.Count - 1].NextItem = Items[0];
              return;
            }
            if ((prevItem.LeftStartEdgeIndex == Items[Items.Count - 1].RightStartEdgeIndex && prevItem.RightStartEdgeIndex == Items[Items.Count - 1].LeftStartEdgeIndex))
            {
              Items[0].PrevItem = Items[Items.Count - 1];
              Items[Items.Count - 1].NextItem = Items[0];
              return;
            }
            else
            {
              throw new NotImplementedException("Implementation not complete");
            }
          }
          
          prevItem.NextItem = Items[0];
          Items[0].PrevItem = prevItem;

          Items.Insert(0, prevItem);
        }
      }
    }

    /// <summary>
    /// Adds a polyline through the loop vertices, starting at the first item's start and then
    /// passing each item's end. It also adds sub-meshes of the left faces in red and the right
    /// faces in green, skipping any that fail IsValidWithLog. Every item must be an EdgeLoopItem
    /// because the loop casts them.
    /// </summary>
    public void Plot(RhinoDoc doc)
    {
      var polyLine = new Polyline();
      var leftIndices = new List<int>();
      var rightIndices = new List<int>();

      foreach (EdgeLoopItem item in Items)
      {
        if (polyLine.Count == 0)
          polyLine.Add(Utilities.TopVertexPoint(_mesh, item.StartTopVertexIndex));

        polyLine.Add( Utilities.TopVertexPoint(_mesh, item.EndTopVertexIndex) );

        if (item.LeftFaceIndex >= 0)
          leftIndices.Add(item.LeftFaceIndex);

        if (item.RightFaceIndex >= 0)
          rightIndices.Add(item.RightFaceIndex);
      }
      doc.Objects.AddPolyline(polyLine);

      var subMesh = new Mesh();
      Utilities.CreateSubMesh(_mesh, subMesh, leftIndices);
      string msg;
      if (subMesh.IsValidWithLog(out msg))
        doc.Objects.AddMesh(subMesh, new Rhino.DocObjects.ObjectAttributes() { ColorSource = Rhino.DocObjects.ObjectColorSource.ColorFromObject, ObjectColor = System.Drawing.Color.Red });

      subMesh = new Mesh();
      Utilities.CreateSubMesh(_mesh, subMesh, rightIndices);
      if (subMesh.IsValidWithLog(out msg))
        doc.Objects.AddMesh(subMesh, new Rhino.DocObjects.ObjectAttributes() { ColorSource = Rhino.DocObjects.ObjectColorSource.ColorFromObject, ObjectColor = System.Drawing.Color.Green });
    }

    /// <summary>
    /// Listed in Items order, which after the backward walk begins with the earliest edge found.
    /// </summary>
    public List<int> EdgeIndices
    {
      get
      {
        var indices = new List<int>();
        foreach (EdgeLoopItem item in Items)
        {
          indices.Add(item.EdgeIndex);
        }
        return indices;
      }
    }

    /// <summary>
    /// The first item's PrevItem is set only when a walk returns to the first edge.
    /// </summary>
    public bool Closed { get { return null != Items[0].PrevItem; } }

    /// <summary>
    /// The four side edges of every item go through IncludeIfValid; a side without a face supplies
    /// -1.
    /// </summary>
    public List<int> RingEdgeIndices
    {
      get
      {
        var edgeIndices = new List<int>();
        foreach (EdgeLoopItem item in Items)
        {
          edgeIndices.IncludeIfValid(item.LeftStartEdgeIndex);
          edgeIndices.IncludeIfValid(item.RightStartEdgeIndex);
          edgeIndices.IncludeIfValid(item.LeftEndEdgeIndex);
          edgeIndices.IncludeIfValid(item.RightEndEdgeIndex);
        }
        return edgeIndices;
      }
    }

    /// <summary>
    /// Ordered along the loop direction; in a closed ring the last item's NextItem is the first
    /// item.
    /// </summary>
    public List<IEdgeLoopItem> Items { get; set; }
    public Mesh Mesh { get { return _mesh; } }
    #endregion

    #region private members
    Mesh _mesh;
    /// <summary>
    /// Limits both walks to edges with exactly one connected face; SubLoop passes it on.
    /// </summary>
    bool _onlyNaked;
    #endregion
  }
}
