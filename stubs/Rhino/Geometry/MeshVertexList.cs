// Stand-in for the CAD host's mesh vertex list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshVertexList : IEnumerable<Point3f>
  {
    readonly Mesh _m;
    internal MeshVertexList(Mesh m) { _m = m; }

    public int Count
    {
      get => _m.V.Count;
      set { while (_m.V.Count > value) _m.V.RemoveAt(_m.V.Count - 1); while (_m.V.Count < value) _m.V.Add(Point3d.Origin); _m.Changed(); }
    }
    /// <summary>
    /// In this stub the flag is only stored and changes nothing, because vertices are always kept
    /// as Point3d. In the host, setting it switches the mesh to keeping double-precision vertices.
    /// </summary>
    public bool UseDoublePrecisionVertices { get; set; }

    public Point3f this[int index]
    {
      get => (Point3f)_m.V[index];
      set => SetVertex(index, value);
    }

    public Point3d Point3dAt(int index) => _m.V[index];
    public Point3f[] ToPoint3fArray() => this.ToArray();
    public Point3d[] ToPoint3dArray() => _m.V.ToArray();

    public int Add(Point3d vertex) { _m.V.Add(vertex); _m.Changed(); return _m.V.Count - 1; }
    public int Add(Point3f vertex) => Add((Point3d)vertex);
    public int Add(double x, double y, double z) => Add(new Point3d(x, y, z));
    public int Add(float x, float y, float z) => Add(new Point3d(x, y, z));
    public void AddVertices(IEnumerable<Point3d> vertices) { foreach (var v in vertices) Add(v); }

    public bool SetVertex(int index, Point3d vertex)
    {
      if (index < 0 || index >= _m.V.Count) return false;
      _m.V[index] = vertex; _m.Changed(); return true;
    }
    public bool SetVertex(int index, Point3f vertex) => SetVertex(index, (Point3d)vertex);
    public bool SetVertex(int index, double x, double y, double z) => SetVertex(index, new Point3d(x, y, z));

    /// <summary>Faces that use the vertex.</summary>
    public int[] GetVertexFaces(int vertexIndex)
    {
      var r = new List<int>();
      for (int fi = 0; fi < _m.F.Count; fi++)
      {
        var f = _m.F[fi];
        if (f.A == vertexIndex || f.B == vertexIndex || f.C == vertexIndex || f.D == vertexIndex) r.Add(fi);
      }
      return r.ToArray();
    }

    /// <summary>Removes vertices no face uses; remaps faces, normals, texture coordinates, colours and ngons.</summary>
    public int CullUnused()
    {
      var used = new bool[_m.V.Count];
      foreach (var f in _m.F) { used[f.A] = used[f.B] = used[f.C] = used[f.D] = true; }
      var map = new int[used.Length];
      int n = 0;
      for (int i = 0; i < used.Length; i++) map[i] = used[i] ? n++ : -1;
      int removed = used.Length - n;
      if (removed == 0) return 0;
      void Cull<T>(List<T> list)
      {
        if (list.Count != used.Length) return;
        var kept = list.Where((x, i) => used[i]).ToList();
        list.Clear(); list.AddRange(kept);
      }
      Cull(_m.V); Cull(_m.N); Cull(_m.TC); Cull(_m.VC);
      for (int fi = 0; fi < _m.F.Count; fi++)
      {
        var f = _m.F[fi];
        _m.F[fi] = new MeshFace(map[f.A], map[f.B], map[f.C], map[f.D]);
      }
      for (int i = 0; i < _m.NG.Count; i++) _m.NG[i] = _m.NG[i].Remap(v => map[v], f => f);
      _m.Changed();
      return removed;
    }

    public void Clear() { _m.V.Clear(); _m.Changed(); }
    public IEnumerator<Point3f> GetEnumerator() => _m.V.Select(p => (Point3f)p).ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
