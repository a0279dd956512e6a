// Stand-in for the CAD host's mesh topology vertices: mesh vertices grouped by identical (single-precision) position, rebuilt after edits.
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshTopologyVertexList
  {
    readonly Mesh _m;
    int _built = -1;
    int[] _tvOfV = new int[0];
    List<List<int>> _vOfTv = new List<List<int>>();
    internal MeshTopologyVertexList(Mesh m) { _m = m; }

    internal void Ensure()
    {
      if (_built == _m.Version) return;
      var byPos = new Dictionary<Point3f, int>();
      _tvOfV = new int[_m.V.Count];
      _vOfTv = new List<List<int>>();
      for (int vi = 0; vi < _m.V.Count; vi++)
      {
        var key = (Point3f)_m.V[vi];
        if (!byPos.TryGetValue(key, out int tv)) { tv = _vOfTv.Count; byPos[key] = tv; _vOfTv.Add(new List<int>()); }
        _tvOfV[vi] = tv;
        _vOfTv[tv].Add(vi);
      }
      _built = _m.Version;
    }

    public int Count { get { Ensure(); return _vOfTv.Count; } }
    public Point3f this[int topologyVertexIndex] { get { Ensure(); return (Point3f)_m.V[_vOfTv[topologyVertexIndex][0]]; } }
    public int TopologyVertexIndex(int vertexIndex) { Ensure(); return _tvOfV[vertexIndex]; }
    public int[] MeshVertexIndices(int topologyVertexIndex) { Ensure(); return _vOfTv[topologyVertexIndex].ToArray(); }

    public int[] ConnectedEdges(int topologyVertexIndex)
    {
      var e = _m.TopologyEdges;
      return Enumerable.Range(0, e.Count).Where(ei => { var p = e.GetTopologyVertices(ei); return p.I == topologyVertexIndex || p.J == topologyVertexIndex; }).ToArray();
    }

    public int[] ConnectedTopologyVertices(int topologyVertexIndex)
    {
      var e = _m.TopologyEdges;
      return ConnectedEdges(topologyVertexIndex).Select(ei => e.GetTopologyVertices(ei)).Select(p => p.I == topologyVertexIndex ? p.J : p.I).ToArray();
    }

    public int[] ConnectedFaces(int topologyVertexIndex)
    {
      Ensure();
      var vs = new HashSet<int>(_vOfTv[topologyVertexIndex]);
      return Enumerable.Range(0, _m.F.Count).Where(fi => { var f = _m.F[fi]; return vs.Contains(f.A) || vs.Contains(f.B) || vs.Contains(f.C) || vs.Contains(f.D); }).ToArray();
    }
  }
}
