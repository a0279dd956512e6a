// Stand-in for the CAD host's Mesh: mesh data, topology, validity, brute-force queries and offset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Rhino.Geometry
{
  public partial class Mesh : GeometryBase
  {
    internal readonly List<Point3d> V = new List<Point3d>();
    internal readonly List<MeshFace> F = new List<MeshFace>();
    internal readonly List<Vector3f> N = new List<Vector3f>();
    internal readonly List<Vector3f> FN = new List<Vector3f>();
    internal readonly List<Point2f> TC = new List<Point2f>();
    internal readonly List<Color> VC = new List<Color>();
    internal readonly List<MeshNgon> NG = new List<MeshNgon>();
    /// <summary>Raised on each vertex or face change; topology is rebuilt when it differs.</summary>
    internal int Version;
    internal void Changed() { Version++; }

    public Mesh() { }

    public MeshVertexList Vertices => new MeshVertexList(this);
    public MeshFaceList Faces => new MeshFaceList(this);
    public MeshVertexNormalList Normals => new MeshVertexNormalList(this);
    public MeshFaceNormalList FaceNormals => new MeshFaceNormalList(this);
    public MeshTextureCoordinateList TextureCoordinates => new MeshTextureCoordinateList(this);
    public MeshVertexColorList VertexColors => new MeshVertexColorList(this);
    public MeshNgonList Ngons => new MeshNgonList(this);
    MeshTopologyVertexList _topV;
    MeshTopologyEdgeList _topE;
    public MeshTopologyVertexList TopologyVertices => _topV ?? (_topV = new MeshTopologyVertexList(this));
    public MeshTopologyEdgeList TopologyEdges => _topE ?? (_topE = new MeshTopologyEdgeList(this));

    public Mesh DuplicateMesh()
    {
      var m = new Mesh();
      m.V.AddRange(V); m.F.AddRange(F); m.N.AddRange(N); m.FN.AddRange(FN);
      m.TC.AddRange(TC); m.VC.AddRange(VC); m.NG.AddRange(NG);
      return m;
    }

    public override GeometryBase Duplicate() => DuplicateMesh();

    public void Append(Mesh other)
    {
      if (other == null) return;
      int vo = V.Count, fo = F.Count;
      bool keep(int mine, int mineCount, int theirs, int theirCount) => (mine == mineCount || mineCount == 0) && theirs == theirCount;
      bool n = keep(N.Count, vo, other.N.Count, other.V.Count), tc = keep(TC.Count, vo, other.TC.Count, other.V.Count);
      bool vc = keep(VC.Count, vo, other.VC.Count, other.V.Count), fn = keep(FN.Count, fo, other.FN.Count, other.F.Count);
      V.AddRange(other.V);
      foreach (var f in other.F) F.Add(new MeshFace(f.A + vo, f.B + vo, f.C + vo, f.D + vo));
      if (n) N.AddRange(other.N); else N.Clear();
      if (tc) TC.AddRange(other.TC); else TC.Clear();
      if (vc) VC.AddRange(other.VC); else VC.Clear();
      if (fn) FN.AddRange(other.FN); else FN.Clear();
      foreach (var g in other.NG) NG.Add(g.Remap(i => i + vo, i => i + fo));
      Changed();
    }

    public void Append(IEnumerable<Mesh> meshes) { foreach (var m in meshes) Append(m); }

    /// <summary>
    /// Empty body in this stub, so nothing is removed; Rhino's ClearSurfaceData removes the mesh's
    /// surface parameters, curvature data and surface statistics.
    /// </summary>
    public void ClearSurfaceData() { }
    public void DestroyTopology() { Changed(); }

    public void RebuildNormals()
    {
      N.Clear(); FN.Clear();
      FaceNormals.ComputeFaceNormals();
      Normals.ComputeNormals();
    }

    /// <summary>Removes invalid faces and unused vertices.</summary>
    public bool Compact()
    {
      var bad = Enumerable.Range(0, F.Count).Where(i => !F[i].IsValid(V.Count)).ToList();
      if (bad.Count > 0) Faces.DeleteFaces(bad);
      Vertices.CullUnused();
      return true;
    }

    public override BoundingBox GetBoundingBox(bool accurate)
    {
      if (V.Count == 0) return BoundingBox.Empty;
      return new BoundingBox(
        new Point3d(V.Min(p => p.X), V.Min(p => p.Y), V.Min(p => p.Z)),
        new Point3d(V.Max(p => p.X), V.Max(p => p.Y), V.Max(p => p.Z)));
    }

    public override bool Transform(Transform xform)
    {
      for (int i = 0; i < V.Count; i++) V[i] = xform * V[i];
      for (int i = 0; i < N.Count; i++) { var n = (Vector3d)N[i]; n.Transform(xform); n.Unitize(); N[i] = (Vector3f)n; }
      for (int i = 0; i < FN.Count; i++) { var n = (Vector3d)FN[i]; n.Transform(xform); n.Unitize(); FN[i] = (Vector3f)n; }
      Changed();
      return true;
    }

    /// <summary>Index ranges, repeated corners, list counts and vertex values.</summary>
    public override bool IsValidWithLog(out string log)
    {
      log = "";
      if (V.Count == 0) log = "Mesh has no vertices.";
      else if (F.Count == 0) log = "Mesh has no faces.";
      else if (V.Any(p => !p.IsValid)) log = "Mesh has invalid vertex locations.";
      else if (N.Count != 0 && N.Count != V.Count) log = $"Mesh has {N.Count} normals and {V.Count} vertices.";
      else if (TC.Count != 0 && TC.Count != V.Count) log = $"Mesh has {TC.Count} texture coordinates and {V.Count} vertices.";
      else if (VC.Count != 0 && VC.Count != V.Count) log = $"Mesh has {VC.Count} colors and {V.Count} vertices.";
      else if (FN.Count != 0 && FN.Count != F.Count) log = $"Mesh has {FN.Count} face normals and {F.Count} faces.";
      else
      {
        for (int i = 0; i < F.Count && log == ""; i++)
          if (!F[i].IsValid(V.Count)) log = $"Mesh face[{i}] {F[i]} has invalid or repeated vertex indices.";
        for (int i = 0; i < NG.Count && log == ""; i++)
          if (NG[i].FaceIndexList().Any(f => f >= F.Count) || NG[i].BoundaryVertexIndexList().Any(v => v >= V.Count))
            log = $"Mesh ngon[{i}] has invalid indices.";
      }
      if (log != "") log += Environment.NewLine;
      return log == "";
    }

    internal Point3d[] Corners(int fi)
    {
      var f = F[fi];
      return f.IsQuad ? new[] { V[f.A], V[f.B], V[f.C], V[f.D] } : new[] { V[f.A], V[f.B], V[f.C] };
    }

    public Point3d ClosestPoint(Point3d testPoint)
    {
      var mp = ClosestMeshPoint(testPoint, 0.0);
      return mp == null ? Point3d.Unset : mp.Point;
    }

    public int ClosestPoint(Point3d testPoint, out Point3d pointOnMesh, double maximumDistance)
      => ClosestPoint(testPoint, out pointOnMesh, out _, maximumDistance);

    public int ClosestPoint(Point3d testPoint, out Point3d pointOnMesh, out Vector3d normalAtPoint, double maximumDistance)
    {
      pointOnMesh = Point3d.Unset; normalAtPoint = Vector3d.Unset;
      var mp = ClosestMeshPoint(testPoint, maximumDistance);
      if (mp == null) return -1;
      pointOnMesh = mp.Point; normalAtPoint = NormalAt(mp);
      return mp.FaceIndex;
    }

    /// <summary>Brute force over the faces' triangles; maximumDistance &lt;= 0 means no limit.</summary>
    public MeshPoint ClosestMeshPoint(Point3d testPoint, double maximumDistance)
    {
      MeshPoint best = null; double bestD = double.MaxValue;
      for (int fi = 0; fi < F.Count; fi++)
      {
        var f = F[fi];
        var tris = f.IsQuad ? new[] { new[] { 0, 1, 2 }, new[] { 0, 2, 3 } } : new[] { new[] { 0, 1, 2 } };
        foreach (var t in tris)
        {
          var w = TriangleClosest(testPoint, V[f[t[0]]], V[f[t[1]]], V[f[t[2]]]);
          var p = V[f[t[0]]] * w[0] + V[f[t[1]]] * w[1] + V[f[t[2]]] * w[2];
          double d = p.DistanceTo(testPoint);
          if (d < bestD && (maximumDistance <= 0 || d <= maximumDistance))
          {
            bestD = d;
            var T = new double[4];
            for (int k = 0; k < 3; k++) T[t[k]] += w[k];
            best = new MeshPoint { Mesh = this, FaceIndex = fi, Point = p, T = T };
          }
        }
      }
      return best;
    }

    public Vector3d NormalAt(MeshPoint meshPoint) => NormalAt(meshPoint.FaceIndex, meshPoint.T[0], meshPoint.T[1], meshPoint.T[2], meshPoint.T[3]);

    public Vector3d NormalAt(int faceIndex, double t0, double t1, double t2, double t3)
    {
      var f = F[faceIndex];
      Vector3d n;
      if (N.Count == V.Count)
        n = (Vector3d)N[f.A] * t0 + (Vector3d)N[f.B] * t1 + (Vector3d)N[f.C] * t2 + (f.IsQuad ? (Vector3d)N[f.D] * t3 : Vector3d.Zero);
      else n = FaceNormal(faceIndex);
      n.Unitize();
      return n;
    }

    internal Vector3d FaceNormal(int fi)
    {
      var f = F[fi];
      var n = Vector3d.CrossProduct(V[f.C] - V[f.A], V[f.D] - V[f.B]);
      if (!f.IsQuad) n = Vector3d.CrossProduct(V[f.B] - V[f.A], V[f.C] - V[f.A]);
      n.Unitize();
      return n;
    }

    /// <summary>Barycentric weights of the point of triangle abc nearest p.</summary>
    static double[] TriangleClosest(Point3d p, Point3d a, Point3d b, Point3d c)
    {
      Vector3d ab = b - a, ac = c - a, ap = p - a;
      double d1 = ab * ap, d2 = ac * ap;
      if (d1 <= 0 && d2 <= 0) return new[] { 1.0, 0, 0 };
      Vector3d bp = p - b; double d3 = ab * bp, d4 = ac * bp;
      if (d3 >= 0 && d4 <= d3) return new[] { 0, 1.0, 0 };
      double vc = d1 * d4 - d3 * d2;
      if (vc <= 0 && d1 >= 0 && d3 <= 0) { double v = d1 / (d1 - d3); return new[] { 1 - v, v, 0 }; }
      Vector3d cp = p - c; double d5 = ab * cp, d6 = ac * cp;
      if (d6 >= 0 && d5 <= d6) return new[] { 0, 0, 1.0 };
      double vb = d5 * d2 - d1 * d6;
      if (vb <= 0 && d2 >= 0 && d6 <= 0) { double w = d2 / (d2 - d6); return new[] { 1 - w, 0, w }; }
      double va = d3 * d6 - d5 * d4;
      if (va <= 0 && (d4 - d3) >= 0 && (d5 - d6) >= 0) { double w = (d4 - d3) / ((d4 - d3) + (d5 - d6)); return new[] { 0, 1 - w, w }; }
      double den = 1.0 / (va + vb + vc);
      double vv = vb * den, ww = vc * den;
      if (double.IsNaN(vv) || double.IsNaN(ww)) return new[] { 1.0, 0, 0 };
      return new[] { 1 - vv - ww, vv, ww };
    }

    /// <summary>Unwelding is kernel work here: nothing is unwelded.</summary>
    public bool UnweldEdge(IEnumerable<int> edgeIndices, bool modifyNormals) => false;

    /// <summary>Each vertex moves by distance along its vertex normal, or along direction when that is set. With solidify
    /// the source and the offset, one of them flipped so both face outwards, are joined by walls at the naked edges.</summary>
    public Mesh Offset(double distance) => Offset(distance, false);
    public Mesh Offset(double distance, bool solidify) => Offset(distance, solidify, Vector3d.Unset);
    public Mesh Offset(double distance, bool solidify, Vector3d direction)
    {
      var source = DuplicateMesh();
      if (source.N.Count != V.Count) source.Normals.ComputeNormals();
      var offset = source.DuplicateMesh();
      direction.Unitize();
      for (int i = 0; i < V.Count; i++) offset.V[i] = V[i] + (direction.IsValid ? direction : (Vector3d)source.N[i]) * distance;
      if (!solidify) { offset.RebuildNormals(); return offset; }
      bool offsetOutside = distance * (direction.IsValid ? direction * Enumerable.Range(0, F.Count).Aggregate(Vector3d.Zero, (s, fi) => s + FaceNormal(fi)) : 1) > 0;
      var back = offsetOutside ? source : offset;
      for (int fi = 0; fi < F.Count; fi++) back.F[fi] = back.F[fi].Flip();
      source.Append(offset);
      var tv = TopologyVertices;
      for (int fi = 0; fi < F.Count; fi++)
      {
        var f = F[fi];
        int n = f.IsQuad ? 4 : 3, vo = V.Count;
        for (int k = 0; k < n; k++)
        {
          int a = f[k], b = f[(k + 1) % n];
          int e = TopologyEdges.GetEdgeIndex(tv.TopologyVertexIndex(a), tv.TopologyVertexIndex(b));
          if (e < 0 || TopologyEdges.GetConnectedFaces(e).Length != 1) continue;
          source.Faces.AddFace(offsetOutside ? new MeshFace(a, b, b + vo, a + vo) : new MeshFace(b, a, a + vo, b + vo));
        }
      }
      source.RebuildNormals();
      return source;
    }
  }
}
