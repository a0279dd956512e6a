using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace MeshUtilities
{
  /// <summary>
  /// Rebuilds ngons on an edited mesh from the faces that came from the source mesh's ngons.
  /// </summary>
  class NgonTool
  {
    readonly Mesh _mesh;

    public NgonTool(Mesh mesh)
    {
      _mesh = mesh;
    }

    /// <summary>
    /// newFaceToSourceFace gives, per face of the edited mesh, the source face it came from (-1 for
    /// none). Faces from one source ngon form a new ngon; naturalXEdges are edges of the edited mesh
    /// that split such a group. Faces already in an ngon are left alone. A group needs two faces or
    /// more and one boundary loop.
    /// </summary>
    public bool DoNgons(Mesh source, List<int> newFaceToSourceFace, List<int> naturalXEdges, out string errorMessage, out string newNgons)
    {
      errorMessage = "";
      int added = 0;
      var edges = _mesh.TopologyEdges;
      var tvs = _mesh.TopologyVertices;
      for (int si = 0; si < source.Ngons.Count; si++)
      {
        var sourceFaces = new HashSet<int>(source.Ngons[si].FaceIndexList().Select(f => (int)f));
        var faces = new List<int>();
        for (int fi = 0; fi < newFaceToSourceFace.Count && fi < _mesh.Faces.Count; fi++)
          if (sourceFaces.Contains(newFaceToSourceFace[fi]) && _mesh.Ngons.NgonIndexFromFaceIndex(fi) == -1)
            faces.Add(fi);

        // Group the faces across their shared edges, except across the natural edges.
        var group = faces.ToDictionary(f => f, f => f);
        int Find(int f) => group[f] == f ? f : (group[f] = Find(group[f]));
        var inFaces = new HashSet<int>(faces);
        for (int ei = 0; ei < edges.Count; ei++)
        {
          if (naturalXEdges.Contains(ei)) continue;
          var cfs = edges.GetConnectedFaces(ei).Where(inFaces.Contains).ToArray();
          for (int i = 1; i < cfs.Length; i++) group[Find(cfs[i])] = Find(cfs[0]);
        }

        foreach (var g in faces.GroupBy(Find).Select(x => x.ToList()).Where(x => x.Count > 1))
        {
          // Boundary sides, keyed by their start topology vertex, in face winding.
          var gset = new HashSet<int>(g);
          var next = new Dictionary<int, KeyValuePair<int, int>>();
          bool ok = true;
          foreach (var fi in g)
          {
            var f = _mesh.Faces[fi];
            int n = f.IsQuad ? 4 : 3;
            for (int k = 0; k < n; k++)
            {
              int a = tvs.TopologyVertexIndex(f[k]), b = tvs.TopologyVertexIndex(f[(k + 1) % n]);
              int ei = edges.GetEdgeIndex(a, b);
              if (ei < 0) continue;
              bool inner = !naturalXEdges.Contains(ei) && edges.GetConnectedFaces(ei).Count(gset.Contains) > 1;
              if (inner) continue;
              if (next.ContainsKey(a)) ok = false;
              else next[a] = new KeyValuePair<int, int>(b, f[k]);
            }
          }
          var boundary = new List<int>();
          if (ok && next.Count > 2)
          {
            int start = next.Keys.First(), tv = start;
            do
            {
              boundary.Add(next[tv].Value);
              tv = next[tv].Key;
            } while (tv != start && next.ContainsKey(tv) && boundary.Count <= next.Count);
            ok = tv == start && boundary.Count == next.Count;
          }
          if (!ok || boundary.Count < 3)
          {
            errorMessage += $"Ngon {si}: faces {string.Join(",", g)} have no single boundary. ";
            continue;
          }
          _mesh.Ngons.AddNgon(MeshNgon.Create(boundary, g));
          added++;
        }
      }
      newNgons = added + " ngon(s)";
      return errorMessage == "";
    }
  }
}
