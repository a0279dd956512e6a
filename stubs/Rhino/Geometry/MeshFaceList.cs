// Stand-in for the CAD host's mesh face list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshFaceList : IEnumerable<MeshFace>
  {
    readonly Mesh _m;
    internal MeshFaceList(Mesh m) { _m = m; }

    public int Count => _m.F.Count;
    public int QuadCount => _m.F.Count(f => f.IsQuad);
    public int TriangleCount => _m.F.Count(f => f.IsTriangle);

    public MeshFace this[int index]
    {
      get => _m.F[index];
      set => SetFace(index, value);
    }

    public MeshFace GetFace(int index) => _m.F[index];
    public int AddFace(MeshFace face) { _m.F.Add(face); _m.Changed(); return _m.F.Count - 1; }
    public int AddFace(int vertex1, int vertex2, int vertex3) => AddFace(new MeshFace(vertex1, vertex2, vertex3));
    public int AddFace(int vertex1, int vertex2, int vertex3, int vertex4) => AddFace(new MeshFace(vertex1, vertex2, vertex3, vertex4));
    public int[] AddFaces(IEnumerable<MeshFace> faces) => faces.Select(AddFace).ToArray();

    public bool SetFace(int index, MeshFace face)
    {
      if (index < 0 || index >= _m.F.Count) return false;
      _m.F[index] = face; _m.Changed(); return true;
    }
    public bool SetFace(int index, int a, int b, int c) => SetFace(index, new MeshFace(a, b, c));
    public bool SetFace(int index, int a, int b, int c, int d) => SetFace(index, new MeshFace(a, b, c, d));

    /// <summary>Topology vertices of the corners A, B, C, D (a triangle repeats the last).</summary>
    public int[] GetTopologicalVertices(int faceIndex)
    {
      var f = _m.F[faceIndex];
      var tv = _m.TopologyVertices;
      return new[] { tv.TopologyVertexIndex(f.A), tv.TopologyVertexIndex(f.B), tv.TopologyVertexIndex(f.C), tv.TopologyVertexIndex(f.D) };
    }

    public Point3d GetFaceCenter(int faceIndex)
    {
      var c = _m.Corners(faceIndex);
      var s = Point3d.Origin;
      foreach (var p in c) s += p;
      return s / c.Length;
    }

    public bool GetFaceVertices(int faceIndex, out Point3f a, out Point3f b, out Point3f c, out Point3f d)
    {
      var f = _m.F[faceIndex];
      a = (Point3f)_m.V[f.A]; b = (Point3f)_m.V[f.B]; c = (Point3f)_m.V[f.C]; d = (Point3f)_m.V[f.D];
      return true;
    }

    /// <summary>Deletes faces; remaps face normals and ngons (ngons losing a face are dropped).</summary>
    public int DeleteFaces(IEnumerable<int> faceIndexes) => DeleteFaces(faceIndexes, false);

    public int DeleteFaces(IEnumerable<int> faceIndexes, bool compact)
    {
      var del = new HashSet<int>(faceIndexes.Where(i => i >= 0 && i < _m.F.Count));
      if (del.Count == 0) return 0;
      var map = new int[_m.F.Count];
      int n = 0;
      for (int i = 0; i < map.Length; i++) map[i] = del.Contains(i) ? -1 : n++;
      bool fn = _m.FN.Count == _m.F.Count;
      var keptF = _m.F.Where((f, i) => map[i] >= 0).ToList();
      var keptN = fn ? _m.FN.Where((f, i) => map[i] >= 0).ToList() : null;
      _m.F.Clear(); _m.F.AddRange(keptF);
      if (fn) { _m.FN.Clear(); _m.FN.AddRange(keptN); }
      var ngons = _m.NG.Where(g => g.FaceIndexList().All(f => map[f] >= 0)).Select(g => g.Remap(v => v, f => map[f])).ToList();
      _m.NG.Clear(); _m.NG.AddRange(ngons);
      _m.Changed();
      if (compact) _m.Vertices.CullUnused();
      return del.Count;
    }

    public void Clear() { _m.F.Clear(); _m.FN.Clear(); _m.NG.Clear(); _m.Changed(); }
    public IEnumerator<MeshFace> GetEnumerator() => _m.F.ToList().GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
