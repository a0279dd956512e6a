/*
 * Wraps one NgonMeshEdge as an entry of an ngon edge loop. It forwards lines, edge indices, end
 * vertices, stick edges, chain lines, flipping and face checks to the wrapped edge. The one piece
 * of its own logic matches a ring edge to the loop end it touches.
 */
using System.Collections.Generic;

using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;

using Rhino.DocObjects;
using Rhino.FileIO;

namespace MeshUtilities
{
  class NgonEdgeLoopItem
  {
    /// <summary>
    /// Every member reads from or acts on this edge.
    /// </summary>
    private NgonMeshEdge _ngonMeshEdge;

    public NgonEdgeLoopItem(NgonMeshEdge ngonMeshEdge)
    {
      this._ngonMeshEdge = ngonMeshEdge;
    }

    public List<Rhino.Geometry.Line> Lines
    {
      get
      {
        return _ngonMeshEdge.Lines;
      }
    }

    public List<int> EdgeIndices
    {
      get
      {
        return _ngonMeshEdge.EdgeIndices;
      }
    }

    public int StartTopVertexIndex
    {
      get
      {
        return _ngonMeshEdge.StartTopVertexIndex;
      }
    }

    public int EndTopVertexIndex
    {
      get
      {
        return _ngonMeshEdge.EndTopVertexIndex;
      }
    }

    internal List<NgonMeshStickEdge> StickEdges(int side)
    {
      return _ngonMeshEdge.StickEdges(side);
    }

    internal int StartRingEdgeIndex(int side)
    {
      return _ngonMeshEdge.StartRingEdgeIndex(side);
    }

    internal int EndRingEdgeIndex(int side)
    {
      return _ngonMeshEdge.EndRingEdgeIndex(side);
    }

    /// <summary>
    /// Compares against the start ring edge of the side first, then the end ring edge. On a match
    /// it writes that end's topology vertex into connectedVertexIndex; on no match it returns false
    /// and leaves the value unchanged.
    /// </summary>
    internal bool IsEdgeRingEdgeIndex(int side, int edgeIndex, ref int connectedVertexIndex)
    {
      if (edgeIndex == StartRingEdgeIndex(side))
      {
        connectedVertexIndex = StartTopVertexIndex;
        return true;
      }

      if (edgeIndex == EndRingEdgeIndex(side))
      {
        connectedVertexIndex = EndTopVertexIndex;
        return true;
      }

      return false;
    }

    /// <summary>
    /// Unlike IEdgeFormation's version, this takes no vertex index; the wrapped edge works out the
    /// chain lines itself.
    /// </summary>
    internal List<Line> EdgeRingChainLines(int side, bool proportionalOffset, double offsetAmount)
    {
      return _ngonMeshEdge.EdgeRingChainLines(side, proportionalOffset, offsetAmount);
    }

    internal void Flip()
    {
      _ngonMeshEdge.Flip();
    }

    internal bool IsConnectedFace(int faceIndex)
    {
      return _ngonMeshEdge.IsConnectedFace(faceIndex);
    }
  }

}
