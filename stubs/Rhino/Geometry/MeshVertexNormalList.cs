// Stand-in for the CAD host's mesh vertex normal list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshVertexNormalList : IEnumerable<Vector3f>
  {
    readonly Mesh _m;
    internal MeshVertexNormalList(Mesh m) { _m = m; }

    public int Count => _m.N.Count;
    public Vector3f this[int index] { get => _m.N[index]; set => _m.N[index] = value; }
    public int Add(Vector3f normal) { _m.N.Add(normal); return _m.N.Count - 1; }
    public int Add(Vector3d normal) => Add((Vector3f)normal);
    public int Add(double x, double y, double z) => Add(new Vector3f((float)x, (float)y, (float)z));
    public bool SetNormal(int index, Vector3f normal)
    {
      if (index < 0 || index >= _m.N.Count) return false;
      _m.N[index] = normal; return true;
    }
    public bool SetNormal(int index, Vector3d normal) => SetNormal(index, (Vector3f)normal);

    /// <summary>Vertex normals as the unitized sum of the area-weighted normals of the faces using the vertex.</summary>
    public bool ComputeNormals()
    {
      var sum = new Vector3d[_m.V.Count];
      for (int fi = 0; fi < _m.F.Count; fi++)
      {
        var f = _m.F[fi];
        var n = Vector3d.CrossProduct(_m.V[f.C] - _m.V[f.A], _m.V[f.D] - _m.V[f.B]);
        if (f.IsTriangle) n = Vector3d.CrossProduct(_m.V[f.B] - _m.V[f.A], _m.V[f.C] - _m.V[f.A]);
        foreach (var vi in new HashSet<int> { f.A, f.B, f.C, f.D }) sum[vi] += n;
      }
      _m.N.Clear();
      foreach (var s in sum) { var u = s; u.Unitize(); _m.N.Add((Vector3f)u); }
      return true;
    }

    public void Clear() => _m.N.Clear();
    public IEnumerator<Vector3f> GetEnumerator() => _m.N.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
