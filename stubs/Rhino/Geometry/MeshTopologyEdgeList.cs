// Stand-in for the CAD host's mesh topology edges: unique topology vertex pairs (I < J), each face's edges in side order, rebuilt after edits.
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshTopologyEdgeList
  {
    readonly Mesh _m;
    int _built = -1;
    List<IndexPair> _ends = new List<IndexPair>();
    List<List<int>> _faces = new List<List<int>>();
    List<List<bool>> _faceFwd = new List<List<bool>>();
    List<int[]> _faceEdges = new List<int[]>();
    List<bool[]> _faceEdgeFwd = new List<bool[]>();
    Dictionary<long, int> _byPair = new Dictionary<long, int>();
    internal MeshTopologyEdgeList(Mesh m) { _m = m; }

    void Ensure()
    {
      var tv = _m.TopologyVertices;
      tv.Ensure();
      if (_built == _m.Version) return;
      _ends = new List<IndexPair>(); _faces = new List<List<int>>(); _faceFwd = new List<List<bool>>();
      _faceEdges = new List<int[]>(); _faceEdgeFwd = new List<bool[]>(); _byPair = new Dictionary<long, int>();
      for (int fi = 0; fi < _m.F.Count; fi++)
      {
        var f = _m.F[fi];
        int n = f.IsQuad ? 4 : 3;
        var eis = new List<int>(); var fwd = new List<bool>();
        for (int k = 0; k < n; k++)
        {
          int a = tv.TopologyVertexIndex(f[k]), b = tv.TopologyVertexIndex(f[(k + 1) % n]);
          if (a == b) continue; // collapsed side
          long key = (long)System.Math.Min(a, b) << 32 | (uint)System.Math.Max(a, b);
          if (!_byPair.TryGetValue(key, out int ei))
          {
            ei = _ends.Count; _byPair[key] = ei;
            _ends.Add(new IndexPair(System.Math.Min(a, b), System.Math.Max(a, b)));
            _faces.Add(new List<int>()); _faceFwd.Add(new List<bool>());
          }
          _faces[ei].Add(fi); _faceFwd[ei].Add(a < b);
          eis.Add(ei); fwd.Add(a < b);
        }
        _faceEdges.Add(eis.ToArray()); _faceEdgeFwd.Add(fwd.ToArray());
      }
      _built = _m.Version;
    }

    public int Count { get { Ensure(); return _ends.Count; } }
    public IndexPair GetTopologyVertices(int topologyEdgeIndex) { Ensure(); return _ends[topologyEdgeIndex]; }

    public Line EdgeLine(int topologyEdgeIndex)
    {
      var p = GetTopologyVertices(topologyEdgeIndex);
      var tv = _m.TopologyVertices;
      return new Line(tv[p.I], tv[p.J]);
    }

    public int GetEdgeIndex(int topologyVertex1, int topologyVertex2)
    {
      Ensure();
      long key = (long)System.Math.Min(topologyVertex1, topologyVertex2) << 32 | (uint)System.Math.Max(topologyVertex1, topologyVertex2);
      return _byPair.TryGetValue(key, out int ei) ? ei : -1;
    }

    public int[] GetConnectedFaces(int topologyEdgeIndex) { Ensure(); return _faces[topologyEdgeIndex].ToArray(); }

    /// <summary>Faces on the edge; sameOrientation[i] is true when face i runs from I to J.</summary>
    public int[] GetConnectedFaces(int topologyEdgeIndex, out bool[] faceOrientationMatchesEdgeDirection)
    {
      Ensure();
      faceOrientationMatchesEdgeDirection = _faceFwd[topologyEdgeIndex].ToArray();
      return _faces[topologyEdgeIndex].ToArray();
    }

    /// <summary>The face's edges in side order (AB, BC, CD/CA, DA).</summary>
    public int[] GetEdgesForFace(int faceIndex) { Ensure(); return _faceEdges[faceIndex].ToArray(); }

    public int[] GetEdgesForFace(int faceIndex, out bool[] sameOrientation)
    {
      Ensure();
      sameOrientation = _faceEdgeFwd[faceIndex].ToArray();
      return _faceEdges[faceIndex].ToArray();
    }
  }
}
