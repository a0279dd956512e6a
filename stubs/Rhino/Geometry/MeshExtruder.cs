// Stand-in for the CAD host's MeshExtruder: the picked faces (an ngon as its faces) move by the transform and are
// joined to where they were by side walls; each picked edge not on a picked face gets a wall from the edge to its moved
// copy. With UVN the transform's translation is read in each moved vertex's frame (u, v, normal of the picked faces).
using System.Collections.Generic;
using System.Linq;

namespace Rhino.Geometry
{
  public class MeshExtruder
  {
    readonly Mesh _mesh;
    readonly ComponentIndex[] _components;

    public MeshExtruder(Mesh inputMesh, IEnumerable<ComponentIndex> componentIndices)
    {
      _mesh = inputMesh;
      _components = componentIndices.ToArray();
    }

    public Transform Transform { get; set; } = Transform.Identity;
    public bool UVN { get; set; }

    /// <summary>Lines from each extruded vertex to its moved place.</summary>
    public Line[] PreviewLines
    {
      get
      {
        var lines = new List<Line>();
        Build(lines);
        return lines.ToArray();
      }
    }

    public bool ExtrudedMesh(out Mesh extrudedMesh)
    {
      extrudedMesh = Build(null);
      return true;
    }

    Mesh Build(List<Line> lines)
    {
      var m = _mesh.DuplicateMesh();
      var te = m.TopologyEdges;
      var tv = m.TopologyVertices;
      var faces = new HashSet<int>();
      foreach (var c in _components)
        if (c.ComponentIndexType == ComponentIndexType.MeshFace) faces.Add(c.Index);
        else if (c.ComponentIndexType == ComponentIndexType.MeshNgon) faces.UnionWith(m.NG[c.Index].FaceIndexList().Select(f => (int)f));
      var normals = new Dictionary<int, Vector3d>();
      void AddNormal(int v, int fi) { normals[v] = (normals.TryGetValue(v, out var s) ? s : Vector3d.Zero) + m.FaceNormal(fi); }
      var walls = new List<int[]>(); // each wall runs from a to b along the unmoved side, then back along the moved copy
      foreach (int fi in faces)
      {
        var f = m.F[fi];
        int n = f.IsQuad ? 4 : 3;
        for (int k = 0; k < n; k++)
        {
          int a = f[k], b = f[(k + 1) % n];
          AddNormal(a, fi);
          int ei = te.GetEdgeIndex(tv.TopologyVertexIndex(a), tv.TopologyVertexIndex(b));
          if (ei >= 0 && te.GetConnectedFaces(ei).Count(faces.Contains) == 1) walls.Add(new[] { a, b });
        }
      }
      foreach (int ei in _components.Where(c => c.ComponentIndexType == ComponentIndexType.MeshTopologyEdge).Select(c => c.Index).Distinct())
      {
        var fs = te.GetConnectedFaces(ei, out bool[] fromIToJ);
        if (fs.Length == 0 || fs.Any(faces.Contains)) continue;
        var ends = te.GetTopologyVertices(ei);
        var f = m.F[fs[0]];
        int Corner(int t) => Enumerable.Range(0, 4).Select(k => f[k]).First(v => tv.TopologyVertexIndex(v) == t);
        int vi = Corner(ends.I), vj = Corner(ends.J);
        AddNormal(vi, fs[0]); AddNormal(vj, fs[0]);
        walls.Add(fromIToJ[0] ? new[] { vj, vi } : new[] { vi, vj });
      }

      var moved = new Dictionary<int, int>();
      int Moved(int v)
      {
        if (moved.TryGetValue(v, out int w)) return w;
        var p = m.V[v];
        var q = Transform * p;
        if (UVN)
        {
          var frame = new Plane(p, normals[v]);
          q = p + frame.XAxis * Transform.M03 + frame.YAxis * Transform.M13 + frame.ZAxis * Transform.M23;
        }
        moved[v] = w = m.V.Count;
        if (m.N.Count == w) m.N.Add(m.N[v]);
        if (m.TC.Count == w) m.TC.Add(m.TC[v]);
        if (m.VC.Count == w) m.VC.Add(m.VC[v]);
        m.V.Add(q);
        lines?.Add(new Line(p, q));
        return w;
      }
      foreach (int fi in faces)
      {
        var f = m.F[fi];
        m.F[fi] = new MeshFace(Moved(f.A), Moved(f.B), Moved(f.C), Moved(f.D));
      }
      foreach (var w in walls) m.Faces.AddFace(new MeshFace(w[0], w[1], Moved(w[1]), Moved(w[0])));
      for (int i = 0; i < m.NG.Count; i++)
        if (m.NG[i].FaceIndexList().All(f => faces.Contains((int)f))) m.NG[i] = m.NG[i].Remap(v => moved.TryGetValue(v, out int w) ? w : v, f => f);
      m.Changed();
      if (m.N.Count > 0 || m.FN.Count > 0) m.RebuildNormals();
      return m;
    }
  }
}
