/*
 * Abstract base for one edge in an edge loop. Items link to their neighbours through PrevItem and
 * NextItem and carry the edge index with its start and end vertex indices and points. They also
 * expose the face and adjoining edge indices on each side, plus left and right offset lines built
 * from a distance that can be proportional.
 */
using Rhino.Geometry;

namespace MeshUtilities
{
  /// <summary>
  /// Base class for an item of an edge loop
  /// </summary>
  internal abstract class IEdgeLoopItem
  {
    public abstract IEdgeLoopItem PrevItem { get; set; }

    public abstract IEdgeLoopItem NextItem { get; set; }

    public abstract int EdgeIndex { get; set; }

    public abstract int StartTopVertexIndex { get; set; }

    public abstract int EndTopVertexIndex { get; }

    public abstract bool CalculateAdjacent(IEdgeLoopItem item, bool bNext);

    public abstract Point3d StartVertexPoint { get; }

    public abstract Point3d EndVertexPoint { get; }

    public abstract int LeftFaceIndex { get; set; }

    public abstract int RightFaceIndex { get; set; }

    public abstract Line LeftOffsetLine(bool proportionalOffset, double distance);

    public abstract Line RightOffsetLine(bool proportionalOffset, double distance);

    public abstract int LeftStartEdgeIndex { get; }

    public abstract int RightStartEdgeIndex { get; }

    public abstract int LeftEndEdgeIndex { get; }

    public abstract int RightEndEdgeIndex { get; }
  }
}
