/*
 * Pairs a topology edge index with the topology vertex it starts from; a subclass adds a tangent
 * vector to that oriented edge.
 */
using Rhino;
using Rhino.Geometry;

namespace MeshUtilities
{
  internal class OrientedEdge
  {
    int _startTvi;
    int _ei;

    public OrientedEdge(int startTvi, int ei)
    {
      _startTvi = startTvi;
      _ei = ei;
    }

    public int StartTopVertexIndex
    {
      get
      {
        return _startTvi;
      }
    }

    public int EdgeIndex
    {
      get
      {
        return _ei;
      }
    }
  }

  internal class NgonMeshStickEdge : OrientedEdge
  {
    /// <summary>
    /// Kept exactly as passed in; it is not normalized here.
    /// </summary>
    Vector3d _tangent;

    public NgonMeshStickEdge(int startTvi, int ei, Vector3d tangent) : base (startTvi, ei)
    {
      _tangent = tangent;
    }

    public Vector3d Tangent
    {
      get
      {
        return _tangent;
      }
    }
  }
}
