/*
 * Provides the mesh-editing building blocks for the MeshUtilities commands on RhinoCommon meshes:
 * weighted interpolation of new vertices with their normals, texture coordinates and colors;
 * topology queries over edges, faces and ngons; and the edge-splitting pipeline. Splitting runs in
 * a fixed order. The mesh is duplicated, then AddEdgeSplitVertex creates one split vertex per face
 * side and records it in a dictionary keyed by that side's mesh-vertex pair. ApplyEdgeSplits then
 * reads that dictionary to rewrite each source face in place and append the extra faces, and the
 * resulting face map goes to NgonTool. FaceTesselator offers a second route in which several
 * sorted split points per edge are shared between neighbouring faces through a NewEdgeVertexMap.
 * Further helpers move vertices and collapse degenerate faces, append one mesh to another while
 * tracking component maps, run interactive edge and face selection, and snap vertices onto
 * reference geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino;
using Rhino.Collections;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
  /// <summary>
  /// Holds only static members; several are extension methods (Fill, Average, InsertBetween and the
  /// list helpers further down), so other code calls them as if they were members of arrays and
  /// lists.
  /// </summary>
  internal static class Utilities
  {
    /// <summary>
    /// Create a new vertex in the target mesh as the proportional sum
    /// of vertices vi0 and vi1 of the source mesh, based on the weight
    /// vertices if they have normals or texture coordinates.
    /// </summary>
    /// <param name="sourceMesh">
    /// The mesh that has vertices vi0 and vi1. Material will be copied from
    /// this mesh.
    /// </param>
    /// <param name="targetMesh">
    /// The mesh to get a new vertex from sourceMesh[vi0] and sourceMesh[vi1],
    /// which vertices must already exist in the target mesh.
    /// </param>
    /// <param name="vi0">
    /// The index of vertex 0 in the sourceMesh
    /// </param>
    /// <param name="vi1">
    /// The index of vertex 1 in the sourceMesh
    /// </param>
    /// <param name="t">
    /// proportional position. 0.0 means same as vertex
    /// sourceMesh[vi0], 1.0 means same as vertex sourceMesh[vi1].
    /// </param>
    /// <returns></returns>
    public static int AddNewMeshVertex(Mesh sourceMesh, Mesh targetMesh, int vi0, int vi1, double t)
    {
      // Narrows t to float and defers to the two-vertex float overload, so the interpolation runs
      // in single precision.
      return AddNewMeshVertex(sourceMesh, targetMesh, vi0, vi1, (float)t);
    }

    /// <summary>
    /// Returns the topology vertex shared by two topology edges by comparing both ends of each.
    /// Example: edges joining topology vertices (3,7) and (7,9) give 7. If both arguments are the
    /// same edge, the first end of that edge is returned; edges with no common end throw
    /// ArgumentException.
    /// </summary>
    internal static int CommonTopVertexIndex(Mesh mesh, int ei0, int ei1)
    {
      var ip0 = mesh.TopologyEdges.GetTopologyVertices(ei0);
      var ip1 = mesh.TopologyEdges.GetTopologyVertices(ei1);
      if (ip0[0] == ip1[0] || ip0[0] == ip1[1]) { return ip0[0]; }
      if (ip0[1] == ip1[0] || ip0[1] == ip1[1]) { return ip0[1]; }
      throw new ArgumentException("Invalid arguments to CommonTopVertexIndex");
    }

    /// <summary>
    /// Create a new vertex in the target mesh as the proportional sum
    /// of vertices vi0 and vi1 of the source mesh, based on the weight
    /// vertices if they have normals or texture coordinates.
    /// </summary>
    /// <param name="sourceMesh">
    /// The mesh that has vertices vi0 and vi1. Material will be copied from
    /// this mesh.
    /// </param>
    /// <param name="targetMesh">
    /// The mesh to get a new vertex from sourceMesh[vi0] and sourceMesh[vi1],
    /// which vertices must already exist in the target mesh.
    /// </param>
    /// <param name="vi0">
    /// The index of vertex 0 in the sourceMesh
    /// </param>
    /// <param name="vi1">
    /// The index of vertex 1 in the sourceMesh
    /// </param>
    /// <param name="t">
    /// proportional position. 0.0 means same as vertex
    /// sourceMesh[vi0], 1.0 means same as vertex sourceMesh[vi1].
    /// </param>
    /// <returns></returns>
    public static int AddNewMeshVertex(Mesh sourceMesh, Mesh targetMesh, int vi0, int vi1, float t)
    {
      // Turns the two-point form into the general weighted form: t becomes the weights {1 - t, t}.
      // Example: t = 0.25 gives weights 0.75 and 0.25, a point a quarter of the way from vi0 to
      // vi1, with normal, texture coordinate and color blended the same way.
      return AddNewMeshVertex(
        sourceMesh, 
        targetMesh, 
        new int[] { vi0, vi1 },
        new float[] { 1.0f - t, t});
    }

    public static int AddNewMeshVertex(Mesh sourceMesh, Mesh targetMesh, int[] vis, double[] dws)
    {
      // Copies the double weights into a float array of equal length so the general float overload
      // does the work; length agreement with vis is checked there, not here.
      var ws = new float[dws.Length];
      for (int i = 0; i < dws.Length; i++)
      {
        ws[i] = (float)dws[i];
      }
      return AddNewMeshVertex(sourceMesh, targetMesh, vis, ws);
    }

    /// <summary>
    /// Create a new vertex in the target mesh as the proportional sum
    /// of vertices vi0 and vi1 of the source mesh, based on the weight
    /// vertices if they have normals or texture coordinates.
    /// </summary>
    /// <param name="sourceMesh">
    /// The mesh that has vertices vi0 and vi1. Material will be copied from
    /// this mesh.
    /// </param>
    /// <param name="targetMesh">
    /// The mesh to get a new vertex from sourceMesh[vi0] and sourceMesh[vi1],
    /// which vertices must already exist in the target mesh.
    /// </param>
    /// <param name="vis"></param>
    /// <param name="ws"></param>
    /// <returns></returns>
    public static int AddNewMeshVertex(Mesh sourceMesh, Mesh targetMesh, int[] vis, float[] ws)
    {
      // Weights are applied as given and are not normalized: the position starts at the origin and
      // adds ws[i] times each source point, so only weights that sum to 1 give an affine blend.
      // Example: weights {0.5, 0.5} on points (0,0,0) and (2,0,0) place the new vertex at (1,0,0).
      // At least one index is required because the normal fallback reads vis[0].
      if (vis.Length == 0 || vis.Length != ws.Length)
        throw new ArgumentException("Parameters vis and ws must have same "
          + "length and at least 1 element");

      for (int i = 0; i < vis.Length; i++)
      {
        if (vis[i] < 0 || vis[i] >= sourceMesh.Vertices.Count)
          throw new ArgumentException("Vertex indices in vis are invalid");
      }

      // Each attribute is blended only when the source has exactly one entry per vertex. The
      // blended value is appended to the target's list, so it lines up with the new vertex index
      // only when that target list was already as long as the target's vertex list.
      bool copyNormals = sourceMesh.Vertices.Count == sourceMesh.Normals.Count;
      bool copyTextureCoords = sourceMesh.Vertices.Count == sourceMesh.TextureCoordinates.Count;
      bool copyVertexColors = sourceMesh.Vertices.Count == sourceMesh.VertexColors.Count;

      // We don't copy surface parameters

      // Compute position
      var position = Point3d.Origin;
      for (int i = 0; i < vis.Length; i++)
      {
        position += ws[i]*VertexPoint(sourceMesh, vis[i]);
      }
      // The vertex is appended first; its index is what the method returns and what callers use to
      // build faces or to reposition it with SetVertex.
      int vi = targetMesh.Vertices.Add(position);

      // Compute normal
      if (copyNormals)
      {
        var normal = Vector3d.Zero;
        for (int i = 0; i < vis.Length; i++)
        {
          normal += (Vector3d)(ws[i]*sourceMesh.Normals[vis[i]]);
        }
        // Unitize fails on a zero-length sum, for example weights 0.5 and 0.5 on two opposite
        // normals. A normal is still appended in that case, taken from the first listed vertex, so
        // the target normal count keeps pace with its vertex count.
        if (normal.Unitize()) {
          targetMesh.Normals.Add(normal);
        } else {
          // Eek. Okay, we'll just sync to the corresponding normal
          targetMesh.Normals.Add(sourceMesh.Normals[vis[0]]);
        }
      }

      // Compute texture coordinates
      if (copyTextureCoords)
      {
        float u = 0.0f, v = 0.0f;
        for (int i = 0; i < vis.Length; i++)
        {
          // Texture coordinates blend linearly per component: weights 0.5 and 0.5 on (0,0) and
          // (1,0.5) give (0.5,0.25).
          u += ws[i]*sourceMesh.TextureCoordinates[vis[i]].X;
          v += ws[i]*sourceMesh.TextureCoordinates[vis[i]].Y;
        }
        targetMesh.TextureCoordinates.Add(u,v);
      }

      // Compute vertex color
      if (copyVertexColors)
      {
        float r = 0.0f, g = 0.0f, b = 0.0f, a = 0.0f;
        for (int i = 0; i < vis.Length; i++)
        {
          // Each byte channel is widened to int before weighting, and the sums are truncated by
          // the int casts below. Example: channels 200 and 101 at 0.5 each give 150 rather than
          // 150.5.
          r += ws[i]*(int)sourceMesh.VertexColors[vis[i]].R;
          g += ws[i]*(int)sourceMesh.VertexColors[vis[i]].G;
          b += ws[i]*(int)sourceMesh.VertexColors[vis[i]].B;
          a += ws[i]*(int)sourceMesh.VertexColors[vis[i]].A;
        }
        // Color.FromArgb takes alpha first and requires every component in 0..255, which holds
        // when the weights are non-negative and sum to at most 1.
        Color color = Color.FromArgb(
          (int)(a), (int)(r), (int)(g), (int)(b)
          );
        targetMesh.VertexColors.Add(color);
      }

      return vi;
    }

    /// <summary>
    /// An edge counts as naked only when exactly one face uses it; an edge with no faces, or with
    /// two or more, is not naked.
    /// </summary>
    internal static bool IsNakedEdge(Mesh mesh, int edgeIndex)
    {
      return mesh.TopologyEdges.GetConnectedFaces(edgeIndex).Length == 1;
    }

    /// <summary>
    /// Stops at the first edge that is not naked; an empty sequence yields true.
    /// </summary>
    internal static bool AreNakedEdges(Mesh mesh, IEnumerable<int> edgeIndices)
    {
      foreach (var ei in edgeIndices)
      {
        if (!IsNakedEdge(mesh, ei)) { return false; }
      }
      return true;
    }

    /// <summary>
    /// Returns the edge across a quad from the given edge, or -1 for a triangle. It relies on
    /// GetEdgesForFace listing the four edges in order around the face, so positions 0 and 2, and
    /// positions 1 and 3, are opposite. An edge that does not belong to the face, or a quad
    /// reporting other than four edges, throws.
    /// </summary>
    internal static int OppositeEdgeIndex(
      Mesh mesh,
      int faceIndex,
      int edgeIndex)
    {
      var isQuad = mesh.Faces[faceIndex].IsQuad;
      if (!isQuad) { return -1; }

      // Now we can be confident that the face has four edges.
      int[] eis = mesh.TopologyEdges.GetEdgesForFace(faceIndex);
      if (eis.Length != 4) { throw new ArgumentException("Mesh with invalid topology passed to OppositeEdgeIndex"); }
      if (eis[0] == edgeIndex) { return eis[2]; }
      if (eis[1] == edgeIndex) { return eis[3]; }
      if (eis[2] == edgeIndex) { return eis[0]; }
      if (eis[3] == edgeIndex) { return eis[1]; }

      throw new ArgumentException("Mesh with invalid topology passed to OppositeEdgeIndex");
    }


    /// <summary>
    /// Copies the listed faces of sourceMesh into newMesh, appending to whatever newMesh already
    /// holds. vertexMap sends each source vertex to its copy, so corners shared by several listed
    /// faces are copied once. faceMap records the new index of every copied face, with -1 for the
    /// rest, for the ngon step. A face listed twice is copied twice and faceMap keeps the later
    /// copy.
    /// </summary>
    public static void CreateSubMesh(
      Mesh sourceMesh,
      Mesh newMesh,
      List<int> sourceFaceIndices)
    {
      var vertexMap = new Dictionary<int, int>();
      var faceMap = new int[sourceMesh.Faces.Count];
      Fill(faceMap, -1);

      // Add faces to new mesh, fixing vertices on the fly.
      foreach (var sfi in sourceFaceIndices)
      {
        var sourceFace = sourceMesh.Faces[sfi];
        var newFace = new MeshFace();
        // All four corners are read even for triangles; a triangle's last corner repeats its
        // third, so it maps to the same new vertex and the copy stays a triangle.
        for (int j = 0; j < 4; j++)
        {
          int svi = sourceFace[j];
          int nvi = -1;
          if (!vertexMap.TryGetValue(svi, out nvi))
          {
            nvi = newMesh.Vertices.Count;
            newMesh.Vertices.Add(VertexPoint(sourceMesh, svi));
            // Normals, texture coordinates and colors are copied only when the source list has one
            // entry per vertex, so each new entry is appended right after its vertex.
            if (sourceMesh.Normals.Count == sourceMesh.Vertices.Count)
            {
              newMesh.Normals.Add(sourceMesh.Normals[svi]);
            }
            if (sourceMesh.TextureCoordinates.Count == sourceMesh.Vertices.Count)
            {
              newMesh.TextureCoordinates.Add(sourceMesh.TextureCoordinates[svi]);
            }
            if (sourceMesh.VertexColors.Count == sourceMesh.Vertices.Count)
            {
              newMesh.VertexColors.Add(sourceMesh.VertexColors[svi]);
            }
            vertexMap[svi] = nvi;
          }
          newFace[j] = nvi;
        }
        var nfi = newMesh.Faces.AddFace(newFace);
        // Face normals follow the same rule: they are copied only when the source has one per
        // face.
        if (sourceMesh.FaceNormals.Count == sourceMesh.Faces.Count)
        {
          newMesh.FaceNormals.AddFaceNormal(sourceMesh.FaceNormals[sfi]);
        }
        faceMap[sfi] = nfi;
      }

      // Copy ngons to new mesh.
      foreach (MeshNgon ngon in sourceMesh.Ngons)
      {
        // An ngon is recreated only when every one of its faces and boundary vertices was copied.
        // Each inner loop stops at the first unmapped entry, which leaves its list shorter than
        // the ngon's count, and the count check then skips the ngon.
        var bis = new List<int>();
        var fis = new List<int>();
        foreach (var sfi in ngon.FaceIndexList())
        {
          var nfi = faceMap[(int)sfi];
          if (nfi < 0) { break; }
          fis.Add(nfi);
        }
        foreach (var svi in ngon.BoundaryVertexIndexList())
        {
          var nvi = -1;
          if (!vertexMap.TryGetValue((int)svi, out nvi)) { break; }
          bis.Add(nvi);
        }
        if (fis.Count == ngon.FaceCount && bis.Count == ngon.BoundaryVertexCount)
        {
          var nngon = MeshNgon.Create(bis, fis);
          newMesh.Ngons.AddNgon(nngon);
        }
      }
    }

    /// <summary>
    /// Compute edge normal. The edge normal must not
    /// be part of more than one face.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="ei"></param>
    /// <returns></returns>
    internal static Vector3d EdgeNormal(Mesh mesh, int ei)
    {
      // compute normal through edge
      // Note that this only works if the edge only has one connected face
      var valid = (mesh != null && 0 <= ei && ei < mesh.TopologyEdges.Count);
      // Gives the direction across a naked edge, pointing away from its face; for a planar face it
      // lies in the face's plane. Edges with zero faces or several faces return Vector3d.Zero
      // instead of throwing, so callers must check for a zero vector.
      if (!valid)
        throw new ArgumentException("Invalid arguments for EdgeNormal");

      bool[] faceAlignedWithEdge;
      var fis = mesh.TopologyEdges.GetConnectedFaces(ei, out faceAlignedWithEdge);
      if (fis.Length != 1) { return Vector3d.Zero; }
      int fi = fis[0];
      // faceAlignedWithEdge tells whether the face runs along the edge from its first topology
      // vertex to its second; it turns the edge line's tangent into the face's own direction of
      // travel along the edge.
      bool aligned = faceAlignedWithEdge[0];

      // Returns normal of face (may be flipped)
      var faceNormal = (Vector3d)FaceNormal(mesh, fi);

      // Returns edge direction for this face
      var il = mesh.TopologyEdges.EdgeLine(ei);
      var edgeDirection = il.UnitTangent * (aligned ? 1 : -1);

      // cross these to get edge normal
      var result = Vector3d.CrossProduct(faceNormal, -edgeDirection);
      // For a counter-clockwise face seen along its normal, normal × direction points into the
      // face, so crossing with the reversed direction points out of it. Example: face normal +Z
      // and a face direction of +X along the edge give +Z × -X = -Y, away from a face lying on the
      // +Y side.
      result.Unitize();

      return result;
    }


    /// <summary>
    /// Add edge indices for naked edges that run so that
    /// vertices with an index that already occur in the
    /// list are reused. Finds the longest such loop, adding
    /// to both sides, taking care not to go backtrack 180
    /// degrees to minimize scenarios with self-intersections.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="eis"></param>
    /// <param name="nakedOnly">
    /// </param>
    /// <returns>
    /// True on success, false on error
    /// </returns>
    internal static bool CompleteEdgeLoop(Mesh mesh, List<int> eis, bool nakedOnly)
    {
      // Needs at least one edge. The first edge seeds the EdgeLoopHelper, the whole list is handed
      // to its Complete call, and that call's result is returned.
      if (eis == null || eis.Count == 0) { return false; }

      var edgeLoopHelper = new EdgeLoopHelper(mesh, eis[0], nakedOnly);
      return edgeLoopHelper.Complete(eis);
    }

    /// <summary>
    /// Add edge indices for edges within the same quad faces
    /// that have given edge indices, adding more quad face rows until
    /// no quad face edge is shared with more than one of the given
    /// and surrounding quad face edges.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="eis"></param>
    /// <returns>
    /// True on success, false on error
    /// </returns>
    internal static bool CompleteEdgeRing(Mesh mesh, List<int> eis)
    {
      // Follows the CompleteEdgeLoop pattern: null or empty input returns false; otherwise the
      // first edge seeds an EdgeRing and the list is passed to its Complete call.
      if (eis == null || eis.Count == 0) { return false; }

      var edgeRingHelper = new EdgeRing(mesh, eis[0], null);
      return edgeRingHelper.Complete(eis);
    }

    /// <summary>
    /// Returns true of face is oriented in same direction as edge
    /// along one of the edges from given top vertex.
    /// </summary>
    /// <param name="mesh">the mesh containing faceIndex and edgeIndex</param>
    /// <param name="faceIndex">the face to measure</param>
    /// <param name="fromTopVertexIndex"></param>
    /// <param name="alongEdgeIndex"></param>
    /// <returns>
    /// true if face is oriented in same direction as along edge
    /// along one of the edges from given top vertex.
    /// </returns>
    internal static bool IsFaceOrientedAlongEdgeFromTopVertex(
      Mesh mesh,
      int faceIndex,
      int fromTopVertexIndex,
      int alongEdgeIndex)
    {
      if (faceIndex < 0 || faceIndex >= mesh.Faces.Count)
      {
        throw new ArgumentException("Invalid face index passed to IsFaceOrientedAlongEdgeFromTopVertex");
      }

      bool[] alignments;
      var edges = mesh.TopologyEdges.GetEdgesForFace(faceIndex, out alignments);

      for (int i = 0; i < edges.Length; i++)
      {
        var edgeIndex = edges[i];
        if (edgeIndex == alongEdgeIndex)
        {
          var ip = mesh.TopologyEdges.GetTopologyVertices(edgeIndex);
          if (ip.I == fromTopVertexIndex)
          {
            return alignments[i];
          }
          if (ip.J == fromTopVertexIndex)
          {
            return !alignments[i];
          }
          throw new ArgumentException("Top vertex does not belong to edge");
        }
      }
      throw new ArgumentException("Edge does not belong to face");
    }

    /// <summary>
    /// Finds or adds a split point on one edge, merging points within tolerance. A stored point's
    /// _t is measured from its own _tvi0; when that is the other end of the edge, its position
    /// measured from tvi0 is 1 - _t. Example: a stored point (tvi0 5, t 0.3) matches a request
    /// (tvi0 8, t 0.7), so the same object is returned and nothing is added. Any _tvi0 other than
    /// tvi0 is treated as the opposite end, so the list must hold points of one edge only.
    /// </summary>
    internal static MeshEdgeSplitPoint Add(this List<MeshEdgeSplitPoint> list, int tvi0, double t, double tolerance)
    {
      foreach (var sp in list)
      {
        if (sp._tvi0 == tvi0)
        {
          if (Math.Abs(sp._t - t) < tolerance)
          {
            return sp;
          }
        }
        else if (Math.Abs(1.0 - sp._t - t) < tolerance)
        {
          return sp;
        }
      }

      var newSp = new MeshEdgeSplitPoint(tvi0, t);
      list.Add(newSp);

      return newSp;
    }

    /// <summary>
    /// Get-or-create: an edge without data gets a new entry with the given tolerance; for an edge
    /// already present, the stored entry with its original tolerance is returned.
    /// </summary>
    internal static ExtendedMeshEdgeSplitData LookUp(this Dictionary<int, ExtendedMeshEdgeSplitData> dictionary, int ei, double tolerance)
    {
      ExtendedMeshEdgeSplitData data;
      if (!dictionary.TryGetValue(ei, out data))
      {
        data = new ExtendedMeshEdgeSplitData(ei, tolerance);
        dictionary[ei] = data;
      }
      return data;
    }

    /// <summary>
    /// Change face in mesh by replacing one of its vertex indices
    /// with another, with the parameters interpreted as regular
    /// mesh vertices. Essentially the fleshed out version of
    /// mesh.Faces.SetFace(faceIndex, someFace) where someFace
    /// is equal ot mesh.Faces[faceIndex], but with one of the
    /// vertex indices replaced by a given new one.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="faceIndex"></param>
    /// <param name="oldVertexIndex"></param>
    /// <param name="newVertexIndex"></param>
    internal static void SetMeshFaceVertex(Mesh mesh, int faceIndex, int oldVertexIndex, int newVertexIndex)
    {
      // Every corner equal to oldVertexIndex is replaced, so in a triangle stored with C equal to
      // D both are updated and the face remains a triangle. Indices are only range-checked before
      // the face is written back.
      if (faceIndex < 0 || faceIndex >= mesh.Faces.Count)
        throw new ArgumentException("Invalid face index for SetMeshFaceVertex");
      if (oldVertexIndex < 0 || oldVertexIndex >= mesh.Vertices.Count)
        throw new ArgumentException("Invalid old vertex index for SetMeshFaceVertex");
      if (newVertexIndex < 0 || newVertexIndex >= mesh.Vertices.Count)
        throw new ArgumentException("Invalid new vertex index for SetMeshFaceVertex");
      var face = mesh.Faces[faceIndex];
      if (face.A == oldVertexIndex) face.A = newVertexIndex;
      if (face.B == oldVertexIndex) face.B = newVertexIndex;
      if (face.C == oldVertexIndex) face.C = newVertexIndex;
      if (face.D == oldVertexIndex) face.D = newVertexIndex;
      mesh.Faces.SetFace(faceIndex, face);
    }

    /// <summary>
    /// Barycentric coordinates of a point B relativ to the triangle
    /// tri given by its vertex positions pt0, pt1, pt2 are given as
    /// vectors of weights, such that 
    /// B = w_0 * pt0 + w_1 * pt1 + w_2 + pt2
    /// where w_0, w_1, w_2 are the barycentric coordinates. Note that
    /// if B is outside the triangle, some weight w_i is negative.
    /// Note that the sum of the weights will always be 1.
    /// </summary>
    /// <param name="pt0"></param>
    /// <param name="pt1"></param>
    /// <param name="pt2"></param>
    /// <param name="ptB"></param>
    /// <param name="bc"></param>
    internal static bool BarycentricCoordinates(Point3d pt0, Point3d pt1, Point3d pt2, Point3d ptB, out double[] bc)
    {
      // Solves ptB - pt2 ≈ a·(pt0 - pt2) + b·(pt1 - pt2) by least squares through the normal
      // equations (AᵀA)⁻¹AᵀB, where A holds the two edge vectors as columns. The third weight is 1
      // - a - b, so the weights sum to 1 by construction, and a point off the triangle's plane
      // gets the weights of its projection onto that plane. Example: pt0 (1,0,0), pt1 (0,1,0), pt2
      // (0,0,0) and ptB (0.25,0.5,0) give AᵀA equal to the identity and bc {0.25, 0.5, 0.25}.
      Vector3d v0 = pt0 - pt2;
      Vector3d v1 = pt1 - pt2;
      Vector3d v2 = ptB - pt2;

      var d00 = new Matrix(3, 2);
      d00[0,0] = v0.X;
      d00[1,0] = v0.Y;
      d00[2,0] = v0.Z;
      d00[0,1] = v1.X;
      d00[1,1] = v1.Y;
      d00[2,1] = v1.Z;
      var d01 = new Matrix(3, 1);
      d01[0, 0] = v2.X;
      d01[1, 0] = v2.Y;
      d01[2, 0] = v2.Z;

      var d10 = d00.Duplicate();
      if (!d10.Transpose()) { throw new Exception(""); }
      var d11 = d10 * d00;

      // AᵀA is singular when the two edge vectors are parallel or zero, that is, when the triangle
      // is degenerate. Invert then fails and the method reports false with bc set to null.
      if (!d11.Invert(1e-10))
      {
        bc = null;
        return false;
      }

      // d11 now holds the inverse, so this product is the 2×1 least-squares solution whose rows
      // are a and b.
      var d = d11 * d10 * d01;

      var a = d[0, 0];
      var b = d[1, 0];
      var c = 1.0 - a - b;
      bc = new double[] {a, b, c};

      return true;
    }

    /// <summary>
    /// Check is barycentric coordinate is valid, ie. all non-negative
    /// and sum up to 1.0, within tolerance tol.
    /// </summary>
    /// <param name="bc"></param>
    /// <returns></returns>
    internal static bool IsValidBarycentricCoordinate(double[] bc, double tol)
    {
      // Accepts only weights that each lie between -tol and 1 + tol and whose sum is within tol of
      // 1. Example with tol 1e-10: {0.5, 0.5, 0} passes, while {1.2, -0.2, 0} fails on its first
      // weight even though its sum is 1. An empty array fails because its sum is 0.
      var sum = 0.0;
      for (int i = 0; i < bc.Length; i++)
      {
        if (bc[i] < -tol) return false;
        if (1.0 + tol < bc[i]) return false;
        sum += bc[i];
      }
      if (sum < 1.0 - tol) return false;
      if (sum > 1.0 + tol) return false;
      return true;
    }

    /// <summary>
    /// Create a new vertex in the target mesh as the barycentric sum
    /// of vertices of the source face given by sourceFaceIndex.
    /// </summary>
    /// <param name="sourceMesh">
    /// The mesh that has face sourceFaceIndex.
    /// </param>
    /// <param name="targetMesh">
    /// The mesh to get a new vertex 
    /// </param>
    /// <param name="sourceFaceIndex">
    /// The index of the face containing the barycenter in the sourceMesh
    /// </param>
    /// <param name="point"></param>
    /// <returns>
    /// index of new vertex on success, -1 on failure (probably because of
    /// topology incompatibilities between the source mesh and target mesh).
    /// </returns>
    internal static int AddNewMeshVertex(Mesh sourceMesh, Mesh targetMesh, int sourceFaceIndex, Point3d point)
    {
      // Creates a vertex exactly at point, taking normals, texture coordinates and colors from the
      // source face by barycentric weights. For a quad, the four corner triangles are tried in the
      // order 012, 023, 013, 123, and the first whose weights are valid supplies them. SetVertex
      // then overwrites the blended position with point, so only the attributes come from the
      // weights.
      var face = sourceMesh.Faces[sourceFaceIndex];
      if (face.IsQuad)
      {
        // A mesh can have a slightly non-planar quad face. We may have to blend out
        // in those cases.

        // There are four triangles that get constructed:
        // 012
        // 023
        // 013
        // 123
        // These get tested in the order above with some tolerances. If the test point
        // falls inside the triangle, the vertex is simply barycentrically computed. However,
        // we may have hit one of the cases where the quad is not planar. In that case, we 
        // blend all barycentric coordinates.

        double[] bc0, bc1, bc2, bc3;

        Point3d pt0 = VertexPoint(sourceMesh, face[0]);
        Point3d pt1 = VertexPoint(sourceMesh, face[1]);
        Point3d pt2 = VertexPoint(sourceMesh, face[2]);
        Point3d pt3 = VertexPoint(sourceMesh, face[3]);

        // Tolerance for IsValidBarycentricCoordinate. A point on a shared diagonal is valid for
        // both triangles beside it, and the triangle tried first wins.
        double tol = 1E-10;

        int nvi;
        if (BarycentricCoordinates(pt0, pt1, pt2, point, out bc0) && IsValidBarycentricCoordinate(bc0, tol))
        {
          nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] { face[0], face[1], face[2] }, bc0);
          targetMesh.Vertices.SetVertex(nvi, point);
          return nvi;
        }
        if (BarycentricCoordinates(pt0, pt2, pt3, point, out bc1) && IsValidBarycentricCoordinate(bc1, tol))
        {
          nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] { face[0], face[2], face[3] }, bc1);
          targetMesh.Vertices.SetVertex(nvi, point);
          return nvi;
        }
        if (BarycentricCoordinates(pt0, pt1, pt3, point, out bc2) && IsValidBarycentricCoordinate(bc2, tol))
        {
          nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] { face[0], face[1], face[3] }, bc2);
          targetMesh.Vertices.SetVertex(nvi, point);
          return nvi;
        }
        if (BarycentricCoordinates(pt1, pt2, pt3, point, out bc3) && IsValidBarycentricCoordinate(bc3, tol))
        {
          nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] { face[1], face[2], face[3] }, bc3);
          targetMesh.Vertices.SetVertex(nvi, point);
          return nvi;
        }

        // Blending
        var barycenter = new double[] {0, 0, 0, 0};

        // Fallback when the point lies inside none of the four triangles, as on a non-planar quad
        // or outside the face. Each solved triangle's three weights are added into the slots of
        // the quad corners it uses; the 023 triangle, for example, feeds slots 0, 2 and 3. The
        // totals are divided by the number of triangles solved, and since each set sums to 1 the
        // average does too. nonZeroCount counts solved triangles, not non-zero weights.
        var nonZeroCount = 0;
        if (bc0 != null)
        {
          barycenter[0] += bc0[0];
          barycenter[1] += bc0[1];
          barycenter[2] += bc0[2];
          nonZeroCount++;
        }
        if (bc1 != null)
        {
          barycenter[0] += bc1[0];
          barycenter[2] += bc1[1];
          barycenter[3] += bc1[2];
          nonZeroCount++;
        }
        if (bc2 != null)
        {
          barycenter[0] += bc2[0];
          barycenter[1] += bc2[1];
          barycenter[3] += bc2[2];
          nonZeroCount++;
        }
        if (bc3 != null)
        {
          barycenter[1] += bc3[0];
          barycenter[2] += bc3[1];
          barycenter[3] += bc3[2];
          nonZeroCount++;
        }

        // Reached only when all four triangles are degenerate, so no weights exist.
        if (nonZeroCount == 0)
        {
          throw new NotImplementedException("Some corner case possibly");
        }

        barycenter[0] /= nonZeroCount;
        barycenter[1] /= nonZeroCount;
        barycenter[2] /= nonZeroCount;
        barycenter[3] /= nonZeroCount;

        nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] {face[0], face[1], face[2], face[3]}, barycenter);
        targetMesh.Vertices.SetVertex(nvi, point);
        return nvi;
      }
      else
      {
        // A triangle uses its single set of weights without the validity test, so a point outside
        // the triangle still gets a vertex, with some negative weights; only a degenerate triangle
        // throws.
        double[] bc;
        if (BarycentricCoordinates(VertexPoint(sourceMesh, face[0]),
          VertexPoint(sourceMesh, face[1]), VertexPoint(sourceMesh, face[2]),
          point, out bc))
        {
          var nvi = AddNewMeshVertex(sourceMesh, targetMesh, new int[] { face[0], face[1], face[2] }, bc);
          targetMesh.Vertices.SetVertex(nvi, point);
          return nvi;
        }

        throw new NotImplementedException("Some corner case triangle possibly");
      }
    }

    /// <summary>
    /// Returns the edge connecting two faces
    /// </summary>
    internal static int ConnectingEdge(Mesh mesh, int fi0, int fi1)
    {
      // Returns the first topology edge shared by the two faces, or -1 if there is none; passing
      // the same face twice returns its first edge.
      var eis0 = mesh.TopologyEdges.GetEdgesForFace(fi0);
      var eis1 = mesh.TopologyEdges.GetEdgesForFace(fi1);
      foreach (var ei0 in eis0)
      {
        foreach (var ei1 in eis1)
        {
          if (ei0 == ei1) return ei0;
        }
      }
      return -1;
    }

    /// <summary>
    /// Creates the split vertex for one topology edge in every face that uses it and records it in
    /// edgeSplitData under that face side's mesh-vertex pair. Faces that share the same mesh
    /// vertices along the edge share one split vertex. Faces stored with separate mesh vertices
    /// there, as at an unwelded crease, each get their own. Pairs already present are skipped, so
    /// calling this again for an edge adds nothing. The method returns true on every path that does
    /// not throw.
    /// </summary>
    internal static bool AddEdgeSplitVertex(
      EdgeSplitArgs edgeSplitArgs,
      Mesh targetMesh,
      Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData> edgeSplitData
      )
    {
      var sourceMesh = edgeSplitArgs.SourceMesh;
      int sourceEdgeIndex = edgeSplitArgs.SourceEdgeIndex;
      var newMeshVertexIndices = new List<int>();

      foreach (var fi in sourceMesh.TopologyEdges.GetConnectedFaces(sourceEdgeIndex))
      {
        // Identify edge orientations
        var sourceFace = sourceMesh.Faces[fi];

        // Walks the sides of each face as corner pairs (i, i+1), using only three sides for
        // triangles so the repeated last corner never forms a zero-length side, and keeps the side
        // whose topology edge is the one being split.
        var n = sourceFace.IsQuad ? 4 : 3;
        for (int i = 0; i < n; i++)
        {
          var vi0 = sourceFace[i];
          var vi1 = sourceFace[(i + 1) % n];
          var tvi0 = sourceMesh.TopologyVertices.TopologyVertexIndex(vi0);
          var tvi1 = sourceMesh.TopologyVertices.TopologyVertexIndex(vi1);
          var currEdge = sourceMesh.TopologyEdges.GetEdgeIndex(tvi0, tvi1);

          if (sourceEdgeIndex != currEdge) continue;
          
          // Both ends of the matched side must be the start or end vertex named by edgeSplitArgs;
          // otherwise the arguments describe a different edge and the call throws.
          if (tvi0 != edgeSplitArgs.StartTopVertexIndex && tvi0 != edgeSplitArgs.EndTopVertexIndex)
          {
            throw new ArgumentException("AddEdgeSplitVertex called with invalid EdgeSplitArgs");
          }
          if (tvi1 != edgeSplitArgs.StartTopVertexIndex && tvi1 != edgeSplitArgs.EndTopVertexIndex)
          {
            throw new ArgumentException("AddEdgeSplitVertex called with invalid EdgeSplitArgs");
          }

          var key = new MeshEdgeVertexIndices(vi0, vi1);
          MeshEdgeSplitData data;
          if (!edgeSplitData.TryGetValue(key, out data))
          {
            // t is measured from the start topology vertex and scaled by the measurement-direction
            // factor. AddNewMeshVertex measures from vi0, so when the face walks the side from the
            // end vertex, t is mirrored. Example: t 0.25 from the start, on a side walked from end
            // to start, gives newT 0.75, the same spot on the edge.
            var t = edgeSplitArgs.ProportionalDistance * edgeSplitArgs.MeasurementDirectionCorrectionFactor;

            var newT = edgeSplitArgs.StartTopVertexIndex == tvi0 ? t : 1.0 - t;
            data = new MeshEdgeSplitData
            {
              EdgeIndex = sourceEdgeIndex,
              SplitVertexIndex = AddNewMeshVertex(sourceMesh, targetMesh, vi0, vi1, newT)
            };
            edgeSplitData[key] = data;
            newMeshVertexIndices.Add(data.SplitVertexIndex);
          }
        }
      }

      // All split vertices created for this edge are moved to the
      // position of the first one.
      if (newMeshVertexIndices.Count > 1)
      {
        // Only vertices created in this call are moved; split vertices made for the same edge by
        // an earlier call are left where they are.
        for (int i = 1; i < newMeshVertexIndices.Count; i++)
        {
          targetMesh.Vertices.SetVertex(newMeshVertexIndices[i], VertexPoint(targetMesh, newMeshVertexIndices[0]));
        }
        
      }
      return true;
    }

    /// <summary>
    /// Returns point unchanged when the list is null or when no referenced object yields a closest
    /// point. Each reference is tried as a mesh, then a brep, then a surface; other object types
    /// contribute nothing.
    /// </summary>
    internal static void RetopoSnapPoint(
      Point3d point,
      RhinoList<ObjRef> retopoSnapGeometryList,
      out Point3d snapped_point)
    {
      snapped_point = point;
      if (retopoSnapGeometryList != null)
      {
        List<Point3d> retopoPointList = new List<Point3d>();

        foreach (var oRef in retopoSnapGeometryList)
        {
          var rhObj = oRef.Object();
          if (rhObj != null)
          {
            var mshObj = rhObj as MeshObject;
            if (mshObj != null)
            {
              var reTopMesh = mshObj.MeshGeometry;
              if (reTopMesh != null)
              {
                retopoPointList.Add(reTopMesh.ClosestPoint(point));
              }
            }
            else
            {
              var brpObj = rhObj as BrepObject;
              if (brpObj != null)
              {
                var brep = brpObj.BrepGeometry;
                if (brep != null)
                {
                  retopoPointList.Add(brep.ClosestPoint(point));
                }
              }
              else
              {
                var srfObj = rhObj as SurfaceObject;
                if (srfObj!= null)
                {
                  var srf = srfObj.SurfaceGeometry;
                  if (srf != null)
                  {
                    double u, v;
                    if (srf.ClosestPoint(point, out u, out v))
                    {
                      retopoPointList.Add(
                        srf.PointAt(u, v));
                    }
                  }
                }
              }
            }
          }
        }

        // pick the closest point
        var cp = point;
        // Picks the candidate nearest to the original point by squared distance, which ranks
        // candidates the same way as true distance without a square root.
        var cd = Double.MaxValue;
        foreach (var p in retopoPointList)
        {
          var d = p.DistanceToSquared(point);
          if (d < cd)
          {
            cd = d;
            cp = p;
          }
        }
        snapped_point = cp;
      }
    }

    /// <summary>
    /// Convenience form that measures from the edge's first topology vertex. A fresh EdgeSplitArgs
    /// has proportional distance 0.5 and no measurement direction, giving a factor of 1, so the
    /// split lands at the midpoint and the choice of start vertex does not move it.
    /// </summary>
    internal static bool AddEdgeSplitVertex(Mesh sourceMesh, int sourceEdgeIndex, Mesh targetMesh, Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData> edgeSplitData)
    {
      var topVertexIndex = sourceMesh.TopologyEdges.GetTopologyVertices(sourceEdgeIndex).I;
      return AddEdgeSplitVertex(
        new EdgeSplitArgs(sourceMesh, sourceEdgeIndex, topVertexIndex),
        targetMesh,
        edgeSplitData);
    }


    /// <summary>
    /// Key for one face side, made from its two mesh vertex indices and stored with the smaller
    /// index first, so (7,3) and (3,7) become the same key. Dictionary lookups rely on the struct's
    /// default field-wise equality and hashing. Equal or negative indices throw, which is why
    /// callers visit only three sides of a triangle.
    /// </summary>
    internal struct MeshEdgeVertexIndices
    {
      public MeshEdgeVertexIndices(int a, int b)
      {
        if (a == b || a < 0 || b < 0)
          throw new ArgumentException("Invalid arguments for MeshEdgeVertexIndices ctor");
        vi0 = Math.Min(a, b);
        vi1 = Math.Max(a, b);
      }

      public int vi0;
      public int vi1;
    }

    /// <summary>
    /// Value stored for each side key: the topology edge that was split and the index of the vertex
    /// created on it in the target mesh.
    /// </summary>
    internal class MeshEdgeSplitData
    {
      public int EdgeIndex { get; set; }
      public int SplitVertexIndex { get; set; }
    }

    /// <summary>
    /// One split position on an edge. Ordering compares only _t, so points must be expressed from
    /// the same end before sorting, as SortedSplitPoints does; a null other sorts first.
    /// </summary>
    internal class MeshEdgeSplitPoint : IComparable<MeshEdgeSplitPoint>
    {
      public int _tvi0; // topological vertex closest to start point of original edge
      public double _t; // measured as measured from _startPoint in direction of original edge
      public List<Point3d> _points; // the point where the new split vertex will end up

      /// <summary>
      /// The points list starts empty. The copy constructor below gives the copy a list of its own
      /// holding the same entries, so changing _t or _tvi0 on the copy leaves the original alone.
      /// </summary>
      public MeshEdgeSplitPoint(int tvi0, double t)
      {
        _tvi0 = tvi0;
        _t = t;
        _points = new List<Point3d>();
      }

      public MeshEdgeSplitPoint(MeshEdgeSplitPoint other): this(other._tvi0, other._t)
      {
        foreach (var p in other._points)
        {
          _points.Add(p);
        }
      }

      public int CompareTo(MeshEdgeSplitPoint other)
      {
        if (other == null) return 1;
        return _t.CompareTo(other._t);
      }
    }

    /// <summary>
    /// Collects every split point requested on one topology edge, together with the tolerance used
    /// to drop points at its ends.
    /// </summary>
    internal class ExtendedMeshEdgeSplitData 
    {
      private double _tol;

      public ExtendedMeshEdgeSplitData(int ei, double tol)
      {
        EdgeIndex = ei;
        _tol = tol;
        SplitPoints = new List<MeshEdgeSplitPoint>();
      }

      public int EdgeIndex { get; private set; }

      public List<MeshEdgeSplitPoint> SplitPoints { get; set; }

      /// <summary>
      /// Returns copies of the split points re-expressed from tvi0, filtered and sorted, without
      /// changing SplitPoints. A point stored from the other end gets its t mirrored to 1 - t.
      /// Points within _tol of either end are dropped because they would coincide with a corner.
      /// Example with tol 0.01, asked from vertex 5: stored (5, 0.3) and (8, 0.2) give 0.3 and 0.8
      /// in that order, while (5, 0.995) is left out.
      /// </summary>
      public List<MeshEdgeSplitPoint> SortedSplitPoints(int tvi0)
      {
        var newList = new List<MeshEdgeSplitPoint>();
        foreach (var es in SplitPoints)
        {
          var esItem = new MeshEdgeSplitPoint(es);
          if (esItem._tvi0 != tvi0)
          {
            esItem._t = 1.0 - esItem._t;
            esItem._tvi0 = tvi0;
          }
          if (_tol < esItem._t && esItem._t < 1.0 - _tol)
          {
            newList.Add(esItem);
          }
        }
        newList.Sort();
        return newList;
      }
    }

    /// <summary>
    /// Describes one edge split: which edge, which end distances are measured from, how far, and an
    /// optional direction for measuring. Instances are mutable and are reused across edges by the
    /// InsertEdges loops, which overwrite the edge and start vertex before each AddEdgeSplitVertex
    /// call.
    /// </summary>
    internal class EdgeSplitArgs
    {
      public EdgeSplitArgs(Mesh sourceMesh, int sourceEdgeIndex = -1, 
        int startTopVertexIndex = -1)
      {
        SourceMesh = sourceMesh;
        SourceEdgeIndex = sourceEdgeIndex;
        _startTopVertexIndex = startTopVertexIndex;
        _proportionalDistance = 0.5;
        _useProportionalDistance = true;
        _measurementDirection = Vector3d.Zero;
      }

      public Mesh SourceMesh { get; set; }
      public int SourceEdgeIndex { get; set; }
      private int _startTopVertexIndex;
      /// <summary>
      /// Validated on read rather than on write, so an instance built with the default -1 can be
      /// filled in later; reading it while it is still invalid throws InvalidOperationException.
      /// </summary>
      public int StartTopVertexIndex
      {
        get
        {
          if (_startTopVertexIndex < 0 ||
            _startTopVertexIndex >= SourceMesh.TopologyVertices.Count)
          {
            throw new InvalidOperationException(
              "StartTopVertexIndex called for invalid EdgeSplitArgs");
          }
          return _startTopVertexIndex;
        }
        set { _startTopVertexIndex = value; }
      }
      public int EndTopVertexIndex
      {
        // The other end of SourceEdgeIndex, or -1 when the start vertex is not an end of that
        // edge.
        get { return Utilities.OtherTopVertexIndex(SourceMesh, SourceEdgeIndex, StartTopVertexIndex); }
      }

      /// <summary>
      /// Length of the straight line between the edge's two ends; it is used to turn an absolute
      /// distance into a proportion.
      /// </summary>
      public double EdgeLength
      {
        get
        {
          if (SourceEdgeIndex < 0 || SourceEdgeIndex >= SourceMesh.TopologyEdges.Count)
            throw new InvalidOperationException(
              "EdgeLength called for invalid EdgeSplitArgs");
          var edgeLine = SourceMesh.TopologyEdges.EdgeLine(SourceEdgeIndex);
          return edgeLine.Length;
        }
      }

      private double _proportionalDistance;
      private double _absoluteDistance;
      private bool _useProportionalDistance;
      /// <summary>
      /// Proportional and absolute modes are exclusive, and the last setter wins. In absolute mode
      /// the proportion is computed on each read from the current edge, so one absolute value gives
      /// different proportions on edges of different lengths. Example: 2.0 on an edge of length 8
      /// reads as 0.25.
      /// </summary>
      public double ProportionalDistance
      {
        get
        {
          if (_useProportionalDistance)
          {
            return _proportionalDistance;
          }
          return _absoluteDistance / EdgeLength;
        }
        set
        {
          _proportionalDistance = value;
          _useProportionalDistance = true;
        }
      }
      /// <summary>
      /// Write-only; the absolute value is read back only through ProportionalDistance.
      /// </summary>
      public double AbsoluteDistance
      {
        set
        {
          _absoluteDistance = value;
          _useProportionalDistance = false;
        }
      }


      private Vector3d _measurementDirection;
      /// <summary>
      /// Will return a direction in which to measure distances along the edge
      /// that will result in the proportional distances be proportional along 
      /// measurement, not along edge length, allowing to make split points 
      /// proportional in "2D", so to speak, when viewed from MeasurementDirection.
      /// </summary>
      public Vector3d MeasurementDirection
      {
        get { return _measurementDirection; }
        set { _measurementDirection = value; }
      }
      /// <summary>
      /// Scales the proportion by 1/p, where p is the dot product of the edge's unit direction with
      /// MeasurementDirection, the cosine of their angle when that vector has unit length. Example:
      /// p 0.5 gives a factor of 2, so a proportion of 0.25 becomes 0.5 along the edge. With no
      /// direction set, or when p is 0.1 or less (nearly perpendicular or opposite), the factor
      /// stays 1.
      /// </summary>
      public double MeasurementDirectionCorrectionFactor
      {
        get
        {
          var ct = 1.0;
          if (_measurementDirection != Vector3d.Zero)
          {
            var v0 = TopVertexPoint(SourceMesh, StartTopVertexIndex);
            var v1 = TopVertexPoint(SourceMesh, EndTopVertexIndex);
            var line = new Line(v0, v1);
            var p = line.UnitTangent * _measurementDirection;
            if (p > 0.1)
            {
              ct = 1.0 / p;
            }
          }
          return ct;
        }
      }

      /// <summary>
      /// Interpolates linearly between the start and end topology vertex points using the corrected
      /// proportion, the same t that AddEdgeSplitVertex passes on, here without creating a vertex.
      /// </summary>
      public Point3d SplitPoint
      {
        get
        {
          Point3d p0 = TopVertexPoint(SourceMesh, StartTopVertexIndex);
          Point3d p1 = TopVertexPoint(SourceMesh, EndTopVertexIndex);
          var correctionFactor = MeasurementDirectionCorrectionFactor;

          return (1.0 - correctionFactor * ProportionalDistance) * p0 +
            correctionFactor * ProportionalDistance * p1;
        }
      }
    }

    /// <summary>
    /// Shares the vertices created on a face side among all faces that use the same pair of mesh
    /// vertices. A side is identified by its two end vertices, the position of a split point
    /// counted from the first end, and the largest position on that side.
    /// </summary>
    internal class NewEdgeVertexMap
    {
      private Dictionary<NewEdgeVertexKey, int> _map;

      public NewEdgeVertexMap()
      {
        _map = new Dictionary<NewEdgeVertexKey, int>();
      }

      public bool TryGetValue(int evi0, int evi1, int index, int maxIndex, out int newVertexIndex)
      {
        return _map.TryGetValue(new NewEdgeVertexKey(evi0, evi1, index, maxIndex), out newVertexIndex);
      }

      /// <summary>
      /// Uses Dictionary.Add, so registering the same side position twice throws; callers always
      /// try TryGetValue first.
      /// </summary>
      public void Add(int evi0, int evi1, int index, int maxIndex, int newVertexIndex)
      {
        _map.Add(new NewEdgeVertexKey(evi0, evi1, index, maxIndex), newVertexIndex);
      }

      internal class NewEdgeVertexKey
      {
        private int _evi0;
        private int _evi1;
        private int _index;

        /// <summary>
        /// Normalizes keys so the smaller vertex index comes first. When the ends are swapped, the
        /// position is mirrored against maxIndex. Example: with split positions 0..2 on the side
        /// (4,9), the request (9, 4, index 0, max 2) becomes (4, 9, 2), the same point seen from
        /// the other end. maxIndex itself is not stored.
        /// </summary>
        public NewEdgeVertexKey(int evi0, int evi1, int index, int maxIndex)
        {
          if (evi0 <= evi1)
          {
            _evi0 = evi0;
            _evi1 = evi1;
            _index = index;
          }
          else
          {
            _evi0 = evi1;
            _evi1 = evi0;
            _index = maxIndex - index;
          }
        }

        public override int GetHashCode()
        {
          // The sum can collide, for example (1,2,0) and (0,3,0); Equals still tells such keys
          // apart, so collisions cost only lookup time.
          return _evi0 + _evi1 + _index;
        }

        public override bool Equals(object obj)
        {
          return Equals(obj as NewEdgeVertexKey);
        }

        public bool Equals(NewEdgeVertexKey obj)
        {
          if (_evi0 != obj._evi0) return false;
          if (_evi1 != obj._evi1) return false;
          if (_index != obj._index) return false;
          return true;
        }
      }
    }

    /// <summary>
    /// Splits one source face in newMesh according to the split points of its edges, reusing
    /// vertices on shared sides through the NewEdgeVertexMap shared by all tesselators of a run.
    /// _vi[i] is the corner where side i starts, and _sesps[i] holds the sorted split points of
    /// side i measured from that corner. Rotate shifts both arrays together, so they must stay the
    /// same length.
    /// </summary>
    private class FaceTesselator
    {
      private Mesh _sourceMesh;
      private Mesh _newMesh;
      private int _fi;
      private Dictionary<int, ExtendedMeshEdgeSplitData> _edgeSplitData;
      private NewEdgeVertexMap _edgeVertexMap;
      private int[] _vi;
      private List<MeshEdgeSplitPoint>[] _sesps;

      public FaceTesselator(Mesh sourceMesh, Mesh newMesh, int fi, Dictionary<int, ExtendedMeshEdgeSplitData> edgeSplitData, NewEdgeVertexMap edgeVertexMap)
      {
        _sourceMesh = sourceMesh;
        _newMesh = newMesh;
        _fi = fi;
        _edgeSplitData = edgeSplitData;
        _edgeVertexMap = edgeVertexMap;
        // init these lazily, since we need to rotate sometimes.
        _vi = null;
        _sesps = null;
      }


      /// <summary>
      /// Side i runs from corner i-1 to corner i and is paired with the i-th edge reported by
      /// GetEdgesForFace; the topology check throws if these do not match. A face with no split
      /// points anywhere is left as it was. For quads the tessellators are tried in a fixed order,
      /// and the first whose pattern matches writes the faces. Triangles with splits, and quad
      /// patterns no tessellator matches, throw NotImplementedException.
      /// </summary>
      public bool Run()
      {
        var face = _sourceMesh.Faces[_fi];
        var edgeIndices = _sourceMesh.TopologyEdges.GetEdgesForFace(_fi);
        var n = face.IsQuad ? 4 : 3;
        // Both arrays are sized here from the face's side count, because Rotate and the
        // tessellators index them by side.
        _sesps = new List<MeshEdgeSplitPoint>[n];
        _vi = new int[n];

        for (int i = 0; i < n; i++)
        {
          var vi0 = face[(i + n - 1) % n];
          var tvi0 = _sourceMesh.TopologyVertices.TopologyVertexIndex(vi0);
          var vi1 = face[i];
          var tvi1 = _sourceMesh.TopologyVertices.TopologyVertexIndex(vi1);
          var ei = edgeIndices[i];
          var iptvs = _sourceMesh.TopologyEdges.GetTopologyVertices(ei);
          if (iptvs.I != tvi0 && iptvs.J != tvi0)
          {
            throw new InvalidOperationException("AddEdgeSpits called with invalid edge split data or mesh topology");
          }
          if (iptvs.I != tvi1 && iptvs.J != tvi1)
          {
            throw new InvalidOperationException("AddEdgeSpits called with invalid edge split data or mesh topology");
          }
          ExtendedMeshEdgeSplitData esptv;
          if (_edgeSplitData.TryGetValue(ei, out esptv))
          {
            _sesps[i] = esptv.SortedSplitPoints(tvi0);
          }
          else
          {
            _sesps[i] = new List<MeshEdgeSplitPoint>();
          }
          // _vi holds the starting corner of each side, so _vi[0] is the face's last corner, not
          // face[0].
          _vi[i] = vi0;
        }

        if (n == 4)
        {
          // 1. Handle easy cases: Entire quad, parts of quad generated without
          // any holes in face of quad.
          if (_sesps[0].Count == 0 && _sesps[1].Count == 0 && _sesps[2].Count == 0 && _sesps[3].Count == 0)
          {
            // This should not happen, really (but it can).
            return true;
          }

          // Order matters. The grid check runs first and takes every pattern in which opposite
          // sides have equal counts, including one pair of split sides with the other pair bare;
          // the later checks see only what it rejects.
          if (TessellateQuadGrid()) return true;
          if (TessellateQuadCorner()) return true;
          if (TessellateQuadSide()) return true;
          if (TessellateQuadThreeSides()) return true;
          // 2. Harder cases: Arbitrary split corner lengths, making holes in the face that
          // have to be filled with triangle fans at quad vertices.

          throw new NotImplementedException("This case is not implemented yet");

        }
        else // triangle case, n == 3
        {
          if (_sesps[0].Count == 0 && _sesps[1].Count == 0 && _sesps[2].Count == 0)
          {
            // This should not happen, really, (but it can).
            return true;
          }
          throw new NotImplementedException("This case is not implemented yet");
        }
      }

      /// <summary>
      /// Checks that the first count indices are non-negative and pairwise distinct. The
      /// tessellators call it with i + 1 after filling each corner, so a bad index is caught at the
      /// corner that introduces it. By default a failure throws; the bool result matters only when
      /// exceptionIfCheckFails is false.
      /// </summary>
      private bool CheckFaceVertices(int[] vi, int count, bool exceptionIfCheckFails = true)
      {
        if (vi.Length < count) throw new ArgumentException("Invalid args for CheckFaceVertices");
        for (int i = 0; i < count; i++)
        {
          if (0 > vi[i])
          {
            if (exceptionIfCheckFails)
              throw new Exception("Invalid vertices");
            return false;
          }
          for (int j = i + 1; j < count; j++)
          {
            if (vi[i] == vi[j])
            {
              if (exceptionIfCheckFails)
                throw new Exception("Invalid vertices");
              return false;
            }
          }
        }
        return true;
      }

      private bool CheckFaceVertices(int[] vi)
      {
        return CheckFaceVertices(vi, vi.Length);
      }

      // Four parameter convenience function
      private bool CheckFaceVertices(int vi0, int vi1, int vi2, int vi3)
      {
        return CheckFaceVertices(new[] { vi0, vi1, vi2, vi3 });
      }

      // Three parameter convenience function
      private bool CheckFaceVertices(int vi0, int vi1, int vi2)
      {
        return CheckFaceVertices(new[] { vi0, vi1, vi2 });
      }




      /// <summary>
      /// Handles the pattern in which sides 0 and 2 have the same number of split points, and so do
      /// sides 1 and 3. It builds an nx by ny grid of quads, with nx and ny one more than those
      /// counts. Example: one split on each of sides 0 and 2 and none on sides 1 and 3 give two
      /// quads. Corners come from _vi, side vertices from the shared edge map, and interior
      /// vertices are created once per grid position through createdQuadGridVertices.
      /// </summary>
      private bool TessellateQuadGrid()
      {
        // This is the top left hand situation (corresponding to no knowledge
        // about the source mesh at all. There is a grid to tessellate with
        // new vertices internal to the old face.
        if (_sesps[0].Count == _sesps[2].Count && _sesps[1].Count == _sesps[3].Count)
        {
          var createdQuadGridVertices = new Dictionary<IndexPair, int>();
          var nx = _sesps[0].Count + 1;
          var ny = _sesps[1].Count + 1;
          for (int x = 0; x < nx; x++)
          {
            for (int y = 0; y < ny; y++)
            {
              var v = new QuadGridVertex[4];
              v[0] = new QuadGridVertex(nx, ny, x, y);
              v[1] = new QuadGridVertex(nx, ny, x + 1, y);
              v[2] = new QuadGridVertex(nx, ny, x + 1, y + 1);
              v[3] = new QuadGridVertex(nx, ny, x, y + 1);
              var fi = new int[4];
              for (int i = 0; i < 4; i++)
              {
                // Grid corners reuse the face's own corners.
                var ci = v[i].CornerIndex;
                if (0 <= ci)
                {
                  fi[i] = _vi[ci];
                  CheckFaceVertices(fi, i + 1);
                  continue;
                }
                int si;
                var sin = v[i].SideIndex(out si);
                if (0 <= si)
                {
                  var vi0 = _vi[si];
                  var vi1 = _vi[(si + 1) % 4];
                  // The key uses the side's corner pair and the split position, so the
                  // neighbouring face, which walks this side the other way, finds the same vertex.
                  if (!_edgeVertexMap.TryGetValue(vi0, vi1, sin, _sesps[si].Count - 1, out fi[i]))
                  {
                    var t = _sesps[si][sin]._t;
                    fi[i] = AddNewMeshVertex(_sourceMesh, _newMesh, vi0, vi1, t);
                    _edgeVertexMap.Add(vi0, vi1, sin, _sesps[si].Count - 1, fi[i]);
                    CheckFaceVertices(fi, i + 1);
                  }
                  else
                  {
                    CheckFaceVertices(fi, i + 1);
                  }
                  continue;
                }
                // Interior grid positions are created once per (x, y) and reused by the up to four
                // cells around them.
                var p = new IndexPair(v[i].X, v[i].Y);
                if (!createdQuadGridVertices.TryGetValue(p, out fi[i]))
                {
                  // Interior weights for the four corners. Each t is one minus the split parameter
                  // of the split point on that side that lines up with this grid column or row.
                  // When opposite sides mirror each other (t2 = 1 - t0, t3 = 1 - t1), the four
                  // products sum to exactly 1. Example: in the centre of a grid split at 0.5 on
                  // every side, each weight is 0.25.
                  var t0 = 1.0 - _sesps[0][v[i].SideN(0)]._t;
                  var t1 = 1.0 - _sesps[1][v[i].SideN(1)]._t;
                  var t2 = 1.0 - _sesps[2][v[i].SideN(2)]._t;
                  var t3 = 1.0 - _sesps[3][v[i].SideN(3)]._t;
                  var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                  var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                  fi[i] = AddNewMeshVertex(_sourceMesh, _newMesh, _vi, weights);
                  createdQuadGridVertices.Add(p, fi[i]);
                  CheckFaceVertices(fi, i + 1);
                }
                else
                {
                  CheckFaceVertices(fi, i + 1);
                }
              }
              // The first cell takes over the source face's index, so the face count grows by
              // nx·ny - 1 and the indices of other faces stay unchanged.
              if (0 == x && 0 == y)
              {
                // one of the new faces can replace the original face
                CheckFaceVertices(fi);
                _newMesh.Faces[_fi] = new MeshFace(fi[0], fi[1], fi[2], fi[3]);
              }
              else
              {
                // other cases have to add faces to the target mesh.
                CheckFaceVertices(fi);
                _newMesh.Faces.AddFace(fi[0], fi[1], fi[2], fi[3]);
              }
            }
          }
          return true;
        }
        return false;
      }

      /// <summary>
      /// Addresses a grid position (x, y), with x from 0 to xCells and y from 0 to yCells. Corner 0
      /// is at (0,0), and corners 1, 2 and 3 are at (xCells,0), (xCells,yCells) and (0,yCells).
      /// </summary>
      internal class QuadGridVertex
      {
        private readonly int _xCells;
        private readonly int _yCells;
        private readonly int _x;
        private readonly int _y;

        public QuadGridVertex(int xCells, int yCells, int x, int y)
        {
          _xCells = xCells;
          _yCells = yCells;
          _x = x;
          _y = y;
        }

        public int CornerIndex
        {
          get
          {
            if (_x == 0 && _y == 0) return 0;
            if (_x == _xCells && _y == 0) return 1;
            if (_x == _xCells && _y == _yCells) return 2;
            if (_x == 0 && _y == _yCells) return 3;
            return -1;
          }
        }

        /// <summary>
        /// Reports the side a boundary position lies on and its split-point index there, testing
        /// bottom, right, top and left in turn. Corners would match too, so callers test
        /// CornerIndex first. Interior positions give -1 for both values.
        /// </summary>
        public int SideIndex(out int n)
        {
          if (_y == 0)
          {
            n = SideN(0);
            return 0;
          }
          if (_x == _xCells)
          {
            n = SideN(1);
            return 1;
          }
          if (_y == _yCells)
          {
            n = SideN(2);
            return 2;
          }
          if (_x == 0)
          {
            n = SideN(3);
            return 3;
          }
          n = -1;
          return -1;
        }

        /// <summary>
        /// Index into a side's split list for this position, counted from that side's starting
        /// corner. Sides 2 and 3 run back toward x = 0 and y = 0, so their index is mirrored.
        /// Example: with xCells 3, x = 2 on side 2 is index 0, the split nearest corner 2.
        /// </summary>
        public int SideN(int sideIndex)
        {
          if (sideIndex == 0) return _x - 1;
          if (sideIndex == 1) return _y - 1;
          if (sideIndex == 2) return _xCells - 1 - _x;
          if (sideIndex == 3) return _yCells - 1 - _y;
          return -1;
        }

        public int X
        {
          get
          {
            return _x;
          }
        }

        public int Y
        {
          get
          {
            return _y;
          }
        }
      }

      /// <summary>
      /// Rotates sides and corners together by one step, so the old side 1 becomes side 0; four
      /// calls on a quad restore the original order.
      /// </summary>
      private void Rotate()
      {
        if (_vi.Length != _sesps.Length)
        {
          throw new InvalidOperationException("Rotate called for FaceTesselator in invalid state");
        }
        var n = _vi.Length;
        var vi0 = _vi[0];
        var sesps = _sesps[0];
        for (int i = 1; i < n; i++)
        {
          _vi[i - 1] = _vi[i];
          _sesps[i - 1] = _sesps[i];
        }
        _vi[n - 1] = vi0;
        _sesps[n - 1] = sesps;
      }

      /// <summary>
      /// Handles the pattern in which two sides meeting at one corner have equal numbers of split
      /// points and the other two sides have none. The k-th split from that corner on one side is
      /// paired with the k-th split from the corner on the other side, and each pair gives one
      /// interior vertex; those interior vertices run from the shared corner toward the opposite
      /// one. The face becomes a small corner quad, which keeps the source face index, plus one
      /// strip of quads along each split side, each strip ending at a far corner.
      /// </summary>
      private bool TessellateQuadCorner()
      {
        // This is a top right hand corner of the quad face being split into
        // two triangle corners but missing one of the three split edges that
        // could have made a quad corner
        for (int k = 0; k < 4; k++)
        {
          if (_sesps[k].Count == _sesps[(k + 3) % 4].Count && _sesps[(k + 1) % 4].Count == 0 && _sesps[(k + 2) % 4].Count == 0)
          {
            var sharedInternalVertexIndex = new Dictionary<int, int>();
            // The second side, sespsReversed, runs toward the shared corner, so its split nearest
            // that corner is its last entry, and index count - 1 - j pairs with index j on the
            // first side.
            var sesps = _sesps[k];
            var sespsReversed = _sesps[(k + 3) % 4];
            var oldVisAll = new[] { _vi[k], _vi[(k + 1) % 4], _vi[(k + 2) % 4], _vi[(k + 3) % 4] };
            var newVis = new[] { -1, -1, -1, -1 };
            // add initial triangle
            newVis[0] = oldVisAll[0];
            // The split nearest corner 0 on the first side; it is found in the map when the
            // neighbouring face has already created it.
            if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], 0, sesps.Count - 1,
              out newVis[1]))
            {
              newVis[1] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], sesps[0]._t);
              _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], 0, sesps.Count - 1, newVis[1]);
            }
            if (!sharedInternalVertexIndex.TryGetValue(0, out newVis[2]))
            {
              var t0 = 1.0 - sesps[0]._t;
              var t1 = sespsReversed[sespsReversed.Count - 1]._t;
              var t2 = sesps[0]._t;
              var t3 = 1.0 - sespsReversed[sespsReversed.Count - 1]._t;
              var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
              var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
              newVis[2] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll, weights);
              sharedInternalVertexIndex.Add(0, newVis[2]);
            }
            // Looked up in the side's own direction with its last index. The mirroring in
            // NewEdgeVertexKey makes this the same key as corner 0 to corner 3 with index 0, which
            // the second strip below uses.
            if (!_edgeVertexMap.TryGetValue(oldVisAll[3], oldVisAll[0], sespsReversed.Count - 1, sespsReversed.Count - 1,
              out newVis[3]))
            {
              var t = sespsReversed[sespsReversed.Count - 1]._t;
              newVis[3] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[3], oldVisAll[0], t);
              _edgeVertexMap.Add(oldVisAll[3], oldVisAll[0], sespsReversed.Count - 1, sespsReversed.Count - 1, newVis[3]);
            }
            CheckFaceVertices(newVis);
            _newMesh.Faces[_fi] = new MeshFace(newVis[0], newVis[1], newVis[2], newVis[3]);
            // First strip, between the first split side and the interior vertices; its last quad
            // closes on corners 1 and 2.
            for (int j = 0; j < sesps.Count; j++)
            {
              if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], j, sesps.Count - 1, out newVis[0]))
              {
                var t = sesps[j]._t;
                newVis[0] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], t);
                _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], j, sesps.Count - 1, newVis[0]);
              }
              if (j + 1 == sesps.Count)
              {
                newVis[1] = oldVisAll[1];
                newVis[2] = oldVisAll[2];
              }
              else
              {
                if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], j + 1, sesps.Count - 1, out newVis[1]))
                {
                  var t = sesps[j + 1]._t;
                  newVis[1] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], t);
                  _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], j + 1, sesps.Count - 1, newVis[1]);
                }
                if (!sharedInternalVertexIndex.TryGetValue(j + 1, out newVis[2]))
                {
                  var t0 = 1.0 - sesps[j + 1]._t;
                  var t1 = sespsReversed[sespsReversed.Count - 1 - (j + 1)]._t;
                  var t2 = sesps[j + 1]._t;
                  var t3 = 1.0 - sespsReversed[sespsReversed.Count - 1 - (j + 1)]._t;
                  var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                  var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                  newVis[2] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll, weights);
                  sharedInternalVertexIndex.Add(j + 1, newVis[2]);
                }
              }
              if (!sharedInternalVertexIndex.TryGetValue(j, out newVis[3]))
              {
                var t0 = 1.0 - sesps[j]._t;
                var t1 = sespsReversed[sespsReversed.Count - 1 - j]._t;
                var t2 = sesps[j]._t;
                var t3 = 1.0 - sespsReversed[sespsReversed.Count - 1 - j]._t;
                var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                newVis[3] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll, weights);
                sharedInternalVertexIndex.Add(j, newVis[3]);
              }
              CheckFaceVertices(newVis);
              _newMesh.Faces.AddFace(newVis[0], newVis[1], newVis[2], newVis[3]);

            }
            // Second strip, between the interior vertices and the second split side; its last quad
            // closes on corners 2 and 3. Side vertices here are keyed from corner 0 toward corner
            // 3 with index j, so the parameter is mirrored to 1 - t when a vertex is created in
            // that direction.
            for (int j = 0; j < sesps.Count; j++)
            {
              if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[3], j, sespsReversed.Count - 1, out newVis[0]))
              {
                var t = sespsReversed[sespsReversed.Count - 1 - j]._t;
                newVis[0] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[3], 1.0 - t);
                _edgeVertexMap.Add(oldVisAll[0], oldVisAll[3], j, sespsReversed.Count - 1, newVis[0]);
              }
              if (!sharedInternalVertexIndex.TryGetValue(j, out newVis[1]))
              {
                var t0 = 1.0 - sesps[j]._t;
                var t1 = sespsReversed[sespsReversed.Count - 1 - j]._t;
                var t2 = sesps[j]._t;
                var t3 = 1.0 - sespsReversed[sespsReversed.Count - 1 - j]._t;
                var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                newVis[1] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll, weights);
                sharedInternalVertexIndex.Add(j, newVis[1]);
              }
              if (j + 1 == sesps.Count)
              {
                newVis[2] = oldVisAll[2];
                newVis[3] = oldVisAll[3];
              }
              else
              {
                if (!sharedInternalVertexIndex.TryGetValue(j + 1, out newVis[2]))
                {
                  var t0 = 1.0 - sesps[j + 1]._t;
                  var t1 = sespsReversed[sespsReversed.Count - 1 - (j + 1)]._t;
                  var t2 = sesps[j + 1]._t;
                  var t3 = 1.0 - sespsReversed[sespsReversed.Count - 1 - (j + 1)]._t;
                  var bc = new double[] { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                  var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                  newVis[2] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll, weights);
                  sharedInternalVertexIndex.Add(j + 1, newVis[2]);
                }
                if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[3], j + 1, sespsReversed.Count - 1, out newVis[3]))
                {
                  var t = sespsReversed[sespsReversed.Count - 1 - (j + 1)]._t;
                  newVis[3] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[3], oldVisAll[0], t);
                  _edgeVertexMap.Add(oldVisAll[0], oldVisAll[3], j + 1, sespsReversed.Count - 1, newVis[3]);
                }
              }
              CheckFaceVertices(newVis);
              _newMesh.Faces.AddFace(newVis[0], newVis[1], newVis[2], newVis[3]);
            }
            return true;
          }
        }
        return false;
      }

      /// <summary>
      /// Handles a quad with split points on one side only and fills it with triangles. Each
      /// segment between consecutive split points is fanned either to the corner beyond the side's
      /// start (segments up to splitCount) or to the corner beyond its end (the rest). One middle
      /// triangle, from the split at splitCount to those two corners, replaces the source face.
      /// Example with three splits: splitCount is 1, segments 0 and 1 go to corner 3, and segments
      /// 2 and 3 go to corner 2.
      /// </summary>
      private bool TessellateQuadSide()
      {
        // This is one of the sides to split quad with only one
        // new edge
        for (int k = 0; k < 4; k++)
        {
          if (_sesps[k].Count > 0 
            && _sesps[(k + 1) % 4].Count == 0 
            && _sesps[(k + 2) % 4].Count == 0 
            && _sesps[(k + 3) % 4].Count == 0)
          {
            var sesps = _sesps[k];
            var oldVisAll = new[] { _vi[k], _vi[(k + 1) % 4], _vi[(k + 2) % 4], _vi[(k + 3) % 4] };
            var newVis = new[] { -1, -1, -1, -1 };
            // (count - 1) / 2 in integer division picks the middle split, or the lower of the two
            // middle splits for an even count: 1 split gives 0, 2 splits give 0, and 3 splits give
            // 1.
            var splitCount = (sesps.Count - 1) / 2;
            for (int i = 0; i < sesps.Count + 1; i++)
            {
              if (i == 0)
              {
                newVis[0] = oldVisAll[0];
              }
              else if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], i - 1, sesps.Count - 1,
                out newVis[0]))
              {
                var t = sesps[i - 1]._t;
                newVis[0] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], t);
                _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], i - 1, sesps.Count - 1, newVis[0]);
              }
              if (i == sesps.Count)
              {
                newVis[1] = oldVisAll[1];
              }
              else if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], i, sesps.Count - 1, out newVis[1]))
              {
                var t = sesps[i]._t;
                newVis[1] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], t);
                _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], i, sesps.Count - 1, newVis[1]);
              }

              if (i <= splitCount)
              {
                newVis[2] = oldVisAll[3];
              }
              else
              {
                newVis[2] = oldVisAll[2];
              }
              CheckFaceVertices(newVis[0], newVis[1], newVis[2]);
              _newMesh.Faces.AddFace(newVis[0], newVis[1], newVis[2]);
            }
            // Split crease at split count
            if (!_edgeVertexMap.TryGetValue(oldVisAll[0], oldVisAll[1], splitCount, sesps.Count - 1,
              out newVis[0]))
            {
              var t = sesps[splitCount]._t;
              newVis[0] = AddNewMeshVertex(_sourceMesh, _newMesh, oldVisAll[0], oldVisAll[1], t);
              _edgeVertexMap.Add(oldVisAll[0], oldVisAll[1], splitCount, sesps.Count - 1, newVis[0]);
            }
            newVis[1] = oldVisAll[2];
            newVis[2] = oldVisAll[3];
            CheckFaceVertices(newVis[0], newVis[1], newVis[2]);
            // The source face is replaced last, after every fan triangle has been appended, so its
            // index goes to the middle triangle.
            _newMesh.Faces[_fi] = new MeshFace(newVis[0], newVis[1], newVis[2]);
            return true;
          }
        }
        return false;
      }

      /// <summary>
      /// Handles split points on side 0, equal counts on the two sides next to it, and none on the
      /// opposite side. Each pass tests side 0 and, on failure, rotates the state by one step, so
      /// every orientation is tried; a match leaves the state in its rotated order.
      /// </summary>
      private bool TessellateQuadThreeSides()
      {
        // This is a top left corner of the quad face being split
        // on three separate sides: one long one and two opposing
        // ones.
        for (int k = 0; k < 4; k++)// until we rotated a full circle
        {
          if (_sesps[0].Count > 0 && _sesps[1].Count == _sesps[3].Count && _sesps[2].Count == 0)
          {
            var createdQuadGridVertices = new Dictionary<IndexPair, int>();
            var nx = _sesps[0].Count + 1;
            var ny = _sesps[1].Count + 1;
            for (int x = 0; x < nx; x++)
            {
              for (int y = 0; y < ny - 1; y++)
              {
                var v = new QuadGridVertex[4];
                v[0] = new QuadGridVertex(nx, ny, x, y);
                v[1] = new QuadGridVertex(nx, ny, x + 1, y);
                v[2] = new QuadGridVertex(nx, ny, x + 1, y + 1);
                v[3] = new QuadGridVertex(nx, ny, x, y + 1);
                var fi = new int[4];
                for (int i = 0; i < 4; i++)
                {
                  var ci = v[i].CornerIndex;
                  if (0 <= ci)
                  {
                    fi[i] = _vi[ci];
                    CheckFaceVertices(fi, i + 1);
                    continue;
                  }
                  int si;
                  var sin = v[i].SideIndex(out si);
                  if (0 <= si)
                  {
                    var vi0 = _vi[si];
                    var vi1 = _vi[(si + 1) % 4];
                    if (!_edgeVertexMap.TryGetValue(vi0, vi1, sin, _sesps[si].Count - 1, out fi[i]))
                    {
                      var t = _sesps[si][sin]._t;
                      fi[i] = AddNewMeshVertex(_sourceMesh, _newMesh, vi0, vi1, t);
                      _edgeVertexMap.Add(vi0, vi1, sin, _sesps[si].Count - 1, fi[i]);
                      CheckFaceVertices(fi, i + 1);
                    }
                    else
                    {
                      CheckFaceVertices(fi, i + 1);
                    }
                    continue;
                  }
                  var p = new IndexPair(v[i].X, v[i].Y);
                  if (!createdQuadGridVertices.TryGetValue(p, out fi[i]))
                  {
                    var t0 = 1.0 - _sesps[0][v[i].SideN(0)]._t;
                    var t1 = 1.0 - _sesps[1][v[i].SideN(1)]._t;
                    // Side 2 has no split points to read, so its value is taken as the mirror of
                    // side 0's value for this column.
                    var t2 = 1.0 - t0;
                    var t3 = 1.0 - _sesps[3][v[i].SideN(3)]._t;
                    var bc = new double[] 
                    { t0 * (1.0 - t3), t1 * (1.0 - t0), t2 * (1.0 - t1), t3 * (1.0 - t2) };
                    var weights = new float[] { (float)bc[0], (float)bc[1], (float)bc[2], (float)bc[3] };
                    fi[i] = AddNewMeshVertex(_sourceMesh, _newMesh, _vi, weights);
                    createdQuadGridVertices.Add(p, fi[i]);
                    CheckFaceVertices(fi, i + 1);
                  }
                  else
                  {
                    CheckFaceVertices(fi, i + 1);
                  }
                }
                if (0 == x && 0 == y)
                {
                  // one of the new faces can replace the original face
                  CheckFaceVertices(fi);
                  _newMesh.Faces[_fi] = new MeshFace(fi[0], fi[1], fi[2], fi[3]);
                }
                else
                {
                  // other cases have to add faces to the target mesh.
                  CheckFaceVertices(fi);
                  _newMesh.Faces.AddFace(fi[0], fi[1], fi[2], fi[3]);
                }
              }
            }
            return true;
          }
          Rotate();
        }
        return false;
      }
    }

    /// <summary>
    /// Per-component maps from a mesh's vertex, topology vertex, topology edge and face indices to
    /// indices in a combined mesh, all starting as identity; -1 marks a component with no
    /// counterpart after remapping.
    /// </summary>
    internal class MeshComponentMap
    {
      public MeshComponentMap(Mesh mesh)
      {
        VertexMap = new int[mesh.Vertices.Count];
        TopVertexMap = new int[mesh.TopologyVertices.Count];
        EdgeMap = new int[mesh.TopologyEdges.Count];
        FaceMap = new int[mesh.Faces.Count];
        SetIdentity();
      }

      public int[] VertexMap { get;  set; }

      public int[] TopVertexMap { get; set; }
      
      public int[] EdgeMap { get; set; }
      
      public int[] FaceMap { get; set; }

      public void SetIdentity()
      {
        for (int i = 0; i < VertexMap.Length; i++) VertexMap[i] = i;
        for (int i = 0; i < TopVertexMap.Length; i++) TopVertexMap[i] = i;
        for (int i = 0; i < EdgeMap.Length; i++) EdgeMap[i] = i;
        for (int i = 0; i < FaceMap.Length; i++) FaceMap[i] = i;
      }

      /// <summary>
      /// Derives TopVertexMap and EdgeMap from VertexMap, which must already be set and sized to
      /// source. The target's topology vertices are traced back through their first mesh vertex.
      /// Each target edge is matched to the source edge that joins the corresponding source
      /// topology vertices, and target components with no source counterpart are not recorded.
      /// </summary>
      public void RemapEdgesAndTopVertices(Mesh source, Mesh target)
      {
        if (source.Vertices.Count != VertexMap.Length)
        {
          throw new ArgumentException("Vertex count mismatch in RemapEdgesAndTopVertices");
        }
        if (source.Faces.Count != FaceMap.Length)
        {
          throw new ArgumentException("Face count mismatch in RemapEdgesAndTopVertices");
        }

        // Inverts VertexMap; every mapped index must lie below the target's vertex count.
        var inverseVertexMap = new int[target.Vertices.Count];
        Utilities.Fill(inverseVertexMap, -1);
        for (int v = 0; v < source.Vertices.Count; v++)
        {
          var t = VertexMap[v];
          if (t != -1)
          {
            inverseVertexMap[t] = v;
          }
        }

        Utilities.Fill(TopVertexMap, -1);
        for (int v = 0; v < target.TopologyVertices.Count; v++)
        {
          // Only the first mesh vertex of each target topology vertex is consulted.
          var tvi = target.TopologyVertices.MeshVertexIndices(v)[0];

          var t = inverseVertexMap[tvi];
          if (t != -1)
          {

            var stvi = source.TopologyVertices.TopologyVertexIndex(t);
            if (stvi < 0 || stvi >= source.TopologyVertices.Count)
            {
              throw new Exception("Internal source mesh vertex error in RemapEdgesAndTopVertices");
            }
            if (TopVertexMap[stvi] != -1 && TopVertexMap[stvi] != tvi)
            {
              throw new Exception("Internal top vertex mismatch in RemapEdgesAndTopVertices");
            }
            TopVertexMap[stvi] = v;
          }
        }

        // Inverse of TopVertexMap, sized to the target; it translates each target edge's ends back
        // to source topology vertices.
        var inverseTopVertexMap = new int[target.TopologyVertices.Count];
        Utilities.Fill(inverseTopVertexMap, -1);
        for (int v = 0; v < source.TopologyVertices.Count; v++)
        {
          var t = TopVertexMap[v];
          if (t != -1)
          {
            inverseTopVertexMap[t] = v;
          }
        }

        Utilities.Fill(EdgeMap, -1);
        for (int e = 0; e < target.TopologyEdges.Count; e++)
        {
          var iv = target.TopologyEdges.GetTopologyVertices(e);
          var isv = new IndexPair { I = inverseTopVertexMap[iv.I], J = inverseTopVertexMap[iv.J] };
          if (isv.I != -1 && isv.J != -1)
          {
            var se = source.TopologyEdges.GetEdgeIndex(isv.I, isv.J);
            if (se != -1)
            {
              EdgeMap[se] = e;
            }
          }
        }
      }

    }

    /// <summary>
    /// Orders object references by object id, then component type, then component index, so
    /// references to the same component become neighbours after sorting, as SortAndRemoveDuplicates
    /// needs.
    /// </summary>
    internal class ObjRefComparer : IComparer<ObjRef>
    {
      public int Compare(ObjRef x, ObjRef y)
      {
        var c = x.ObjectId.CompareTo(y.ObjectId);
        if (c == 1)
        {
          return 1;
        }
        if (c == -1)
        {
          return -1;
        }
        if (x.GeometryComponentIndex.ComponentIndexType < y.GeometryComponentIndex.ComponentIndexType)
        {
          return -1;
        }
        if (x.GeometryComponentIndex.ComponentIndexType > y.GeometryComponentIndex.ComponentIndexType)
        {
          return 1;
        }
        if (x.GeometryComponentIndex.Index < y.GeometryComponentIndex.Index)
        {
          return -1;
        }
        if (x.GeometryComponentIndex.Index > y.GeometryComponentIndex.Index)
        {
          return 1;
        }
        return 0;
      }

    }

    /// <summary>
    /// Gathers mesh edge and vertex references into separate lists, one ObjRef per component. Plain
    /// mesh vertices are converted to their topology vertex, so duplicated vertices at one location
    /// collapse to one reference once duplicates are removed. Other component types and non-mesh
    /// objects are ignored.
    /// </summary>
    internal class MeshSubObjRefExpert
    {
      public List<ObjRef> Edges { get; private set; }
      public List<ObjRef> Verts { get; private set; }

      public MeshSubObjRefExpert() : this(null, false) { }

      public MeshSubObjRefExpert(
        IEnumerable<ObjRef> objRefs,
        bool sortAndRemoveDuplicates)
      {
        Edges = new List<ObjRef>();
        Verts = new List<ObjRef>();
        if (objRefs != null)
        {
          Add(objRefs);
          if (sortAndRemoveDuplicates)
          {
            SortAndRemoveDuplicates();
          }
        }
      }

      public void Add(
        MeshObject meshObj,
        ComponentIndex ci,
        Mesh mesh)
      {
        if (ci.ComponentIndexType == ComponentIndexType.MeshTopologyEdge)
        {
          var eobjRef = new ObjRef(meshObj);
          eobjRef.SetSelectionComponent(ci);
          Edges.Add(eobjRef);
        }
        if (ci.ComponentIndexType == ComponentIndexType.MeshTopologyVertex)
        {
          var vobjRef = new ObjRef(meshObj);
          vobjRef.SetSelectionComponent(ci);
          Verts.Add(vobjRef);
        }
        if (ci.ComponentIndexType == ComponentIndexType.MeshVertex)
        {
          var tvi = mesh.TopologyVertices.TopologyVertexIndex(ci.Index);
          var vobjRef = new ObjRef(meshObj);
          vobjRef.SetSelectionComponent(new ComponentIndex(ComponentIndexType.MeshTopologyVertex, tvi));
          Verts.Add(vobjRef);
        }
      }

      public void Add(ObjRef objRef)
      {
        {
          // References whose object is not a mesh object, or whose mesh geometry is null, are
          // skipped.
          var meshObj = objRef.Object() as MeshObject;
          if (meshObj != null)
          {
            var mesh = meshObj.MeshGeometry;
            if (mesh != null)
            {
              Add(meshObj, objRef.GeometryComponentIndex, mesh);
            }
          }
        }
      }

      public void Add(IEnumerable<ObjRef> objRefs)
      {
        foreach (var objRef in objRefs)
        {
          Add(objRef);
        }
      }

      public void SortAndRemoveDuplicates()
      {
        Utilities.SortAndRemoveDuplicates(Edges);
        Utilities.SortAndRemoveDuplicates(Verts);
      }

      internal void Add(MeshObject meshObj, ComponentIndex[] cis, Mesh mesh)
      {
        foreach (var ci in cis)
        {
          Add(meshObj, ci, mesh);
        }
      }
    }

    /// <summary>
    /// Returns the other end of topology edge ei, or -1 when tvi is not one of its ends.
    /// </summary>
    public static int OtherTopVertexIndex(Mesh sourceMesh, int ei, int tvi)
    {
      if (tvi < 0  || tvi > sourceMesh.TopologyVertices.Count) { return -1; }
      if (ei < 0 || ei > sourceMesh.TopologyEdges.Count) { return -1; }
      var ip = sourceMesh.TopologyEdges.GetTopologyVertices(ei);
      if (ip.I == tvi) { return ip.J; }
      if (ip.J == tvi) { return ip.I; }
      return -1;
    }
    
    /// <summary>
    /// Within face fi, returns the first edge other than ei that touches tvi. Exactly two edges of
    /// a face meet at each of its corners, so this is the face's other edge at that corner; -1 if
    /// none qualifies.
    /// </summary>
    public static int OtherConnectedEdgeIndex(Mesh sourceMesh, int tvi, int fi, int ei)
    {
      if (tvi < 0 || tvi > sourceMesh.TopologyVertices.Count) { return -1; }
      if (fi < 0 || fi > sourceMesh.Faces.Count) { return -1; }
      if (ei < 0 || ei > sourceMesh.TopologyEdges.Count) { return -1; }
      var eis = sourceMesh.TopologyEdges.GetEdgesForFace(fi);
      foreach (var cei in eis)
      {
        if (cei == ei) continue;
        var ip = sourceMesh.TopologyEdges.GetTopologyVertices(cei);
        if (ip.I == tvi) { return cei; }
        if (ip.J == tvi) { return cei; }
      }
      return -1;
    }

    /// <summary>
    /// Faces on edge ei0 that also have ei1 among their edges. For two edges of one quad this is
    /// that quad; for unrelated edges it is an empty array.
    /// </summary>
    public static int[] ConnectedFaces(Mesh mesh, int ei0, int ei1)
    {
      List<int> fis = new List<int>();

      int[] prelim = mesh.TopologyEdges.GetConnectedFaces(ei0);
      for (int i = 0; i < prelim.Length; i++)
      {
        var efis = mesh.TopologyEdges.GetEdgesForFace(prelim[i]);
        List<int> eis = new List<int>(efis);

        if (eis.Contains(ei1))
        {
          fis.Add(prelim[i]);
        }
      }

      return fis.ToArray();
    }

    /// <summary>
    /// Distinct ngon indices of the faces on edge ei, in first-seen order. onlyNgons becomes false
    /// when any face on the edge belongs to no ngon; an edge with no faces gives an empty list with
    /// onlyNgons still true.
    /// </summary>
    public static List<int> ConnectedNgonIndices(Mesh mesh, int ei, out bool onlyNgons)
    {
      onlyNgons = true;
      List<int> ngis = new List<int>();
      int[] cfis = mesh.TopologyEdges.GetConnectedFaces(ei);
      for (int i = 0; i < cfis.Length; i++)
      {
        int gni = mesh.Ngons.NgonIndexFromFaceIndex(cfis[i]);
        if (gni >= 0)
        {
          if (!ngis.Contains(gni))
          {
            ngis.Add(gni);
          }
        }
        else
        {
          onlyNgons = false;
        }
      }
      return ngis;
    }

    public static List<int> ConnectedNgonIndices(Mesh mesh, int ei)
    {
      bool b;
      return ConnectedNgonIndices(mesh, ei, out b);
    }

    /// <summary>
    /// Ngons that touch both edges, without duplicates; the second edge is queried only when the
    /// first touches some ngon.
    /// </summary>
    public static List<int> ConnectedNgons(
      Mesh mesh, int ei0, int ei1)
    {
      var ngonIndices = new List<int>();
      var ngis0 = ConnectedNgonIndices(mesh, ei0);
      if (ngis0.Count > 0)
      {
        var ngis1 = ConnectedNgonIndices(mesh, ei1);
        if (ngis1.Count > 0)
        {
          foreach (var ngi0 in ngis0)
          {
            foreach (var ngi1 in ngis1)
            {
              if (ngi0 == ngi1 && !ngonIndices.Contains(ngi0))
              {
                ngonIndices.Add(ngi0);
              }
            }
          }
        }
      }
      return ngonIndices;
    }

    /// <summary>
    /// Faces on ei except fi. On a manifold interior edge this is the single neighbour across the
    /// edge; on a naked edge it is empty.
    /// </summary>
    public static int[] OtherConnectedFaces(Mesh mesh, int ei, int fi)
    {
      List<int> fis = new List<int>();

      int[] prelim = mesh.TopologyEdges.GetConnectedFaces(ei);
      for (int i = 0; i < prelim.Length; i++)
      {
        if (prelim[i] != fi)
        {
          fis.Add(prelim[i]);
        }
      }

      return fis.ToArray();
    }

    /// <summary>
    /// Edges of face fi except ei, in the order GetEdgesForFace gives them.
    /// </summary>
    public static int[] OtherConnectedEdges(Mesh mesh, int fi, int ei)
    {
      List<int> eis = new List<int>();

      int[] prelim = mesh.TopologyEdges.GetEdgesForFace(fi);
      for (int i = 0; i < prelim.Length; i++)
      {
        if (prelim[i] != ei)
        {
          eis.Add(prelim[i]);
        }
      }

      return eis.ToArray();
    }

    /// <summary>
    /// Unit normal from the cross product of the diagonals (c - a) and (d - b), which uses all four
    /// corners of a quad. Degenerate input returns Vector3d.Unset. Example for a triangle, passed
    /// with d equal to c: a (0,0,0), b (1,0,0), c (0,1,0) give (c - a)×(c - b) = +Z.
    /// </summary>
    public static Vector3d Normal(
      Point3d a, Point3d b, Point3d c, Point3d d)
    {
      var ret = Vector3d.Unset;

      var b1 = c - a;
      var b2 = d - b;
      var v = Vector3d.CrossProduct(b1, b2);
      if (v.Unitize())
        ret = v;

      return ret;
    }

    public static Vector3d Normal(
      Point3d a, Point3d b, Point3d c)
    {
      return Normal(a, b, c, c);
    }

    /// <summary>
    /// Uses stored face normals when the mesh has one per face and lookup is allowed. Otherwise it
    /// computes the diagonal normal from corners A to D, which for a triangle (D equal to C)
    /// reduces to the three-point form. Returns Vector3f.Unset when the face is degenerate.
    /// </summary>
    public static Vector3f FaceNormal(Mesh sourceMesh, int fi, bool bAllowLookup = true)
    {
      Vector3f ret = Vector3f.Unset;

      if (fi >= 0 && fi <= sourceMesh.Faces.Count)
      {
        if (sourceMesh.FaceNormals.Count == sourceMesh.Faces.Count && bAllowLookup)
        {
          ret = sourceMesh.FaceNormals[fi];
        }
        else
        {
          MeshFace f = sourceMesh.Faces[fi];
          var vec = Normal(
            VertexPoint(sourceMesh, f.A),
            VertexPoint(sourceMesh, f.B),
            VertexPoint(sourceMesh, f.C),
            VertexPoint(sourceMesh, f.D));
          if (vec.IsValid)
            ret = new Vector3f((float)vec.X, (float)vec.Y, (float)vec.Z);
        }
      }

      return ret;
    }

    /// <summary>
    /// Include value into list if non-negative and not already present.
    /// Otherwise, do nothing.
    /// </summary>
    /// <param name="list"></param>
    /// <param name="value"></param>
    internal static void IncludeIfValid(this List<int> list, int value)
    {
      // Skips negative values and values already present; the Contains check makes each call
      // linear in the list length.
      if (0 <= value && !list.Contains(value))
        list.Add(value);
    }

    /// <summary>
    /// Computes a list of integers in increasing order from start to end
    /// without duplicates from start value, inclusive, to end value inclusive.
    /// If you do not want end to be included, then subtract one from end
    /// when calling this method.
    /// </summary>
    /// <param name="start"></param>
    /// <param name="end"></param>
    /// <returns></returns>
    internal static List<int> ListFromRange(int start, int end)
    {
      // Delegates with except set to end + 1, a value the loop never reaches, so nothing is left
      // out.
      return ListFromRange(start, end, end + 1);
    }

    /// <summary>
    /// Inclusive range from start to end without the except value; start greater than end gives an
    /// empty list. Example: (2, 5, 3) gives 2, 4, 5.
    /// </summary>
    internal static List<int> ListFromRange(
        int start,
        int end,
        int except)
    {
      var list = new List<int>();
      if (start <= end)
      {
        for (int i = start; i <= end; i++)
        {
          if (i != except)
          {
            list.Add(i);
          }
        }
      }
      return list;
    }

    /// <summary>
    /// Splits every edge of the ring at one distance in a duplicate of the ring's mesh and returns
    /// that new mesh; the source mesh is not modified. Each ring item supplies an edge and the end
    /// to measure from. AddEdgeSplitVertex records the split vertices and ApplyEdgeSplits rewrites
    /// the faces. NgonTool.DoNgons then receives the source face of each new face and the list of
    /// new cross edges.
    /// </summary>
    internal static bool InsertEdges(
      EdgeRing edgeRing,
      double distance,
      bool proportional,
      out Mesh resultMesh,
      out HashSet<int> accessedTopVertexIndices)
    {
      var sourceMesh = edgeRing.Mesh;
      // DuplicateMesh keeps the source's vertex and face indices, which ApplyEdgeSplits depends on
      // when it overwrites faces in place.
      resultMesh = sourceMesh.DuplicateMesh();
      // Surface parameters are cleared because the appended vertices have none.
      resultMesh.ClearSurfaceData();

      // The distance mode is set once; only the edge and the start vertex change from one ring
      // item to the next.
      var edgeSplitArgs = new Utilities.EdgeSplitArgs(sourceMesh);
      if (proportional)
      {
        edgeSplitArgs.ProportionalDistance = distance;
      }
      else
      {
        edgeSplitArgs.AbsoluteDistance = distance;
      }

      var edgeSplitData = new Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData>();

      foreach (var edgeRingItem in edgeRing.Items)
      {
        edgeSplitArgs.SourceEdgeIndex = edgeRingItem.EdgeIndex;
        edgeSplitArgs.StartTopVertexIndex = edgeRingItem.LeftTopVertexIndex;
        Utilities.AddEdgeSplitVertex(edgeSplitArgs, resultMesh, edgeSplitData);
      }

      // Compute list of indices of added mesh vertices. These vertices
      // may be thought of as having been added to edges of the source
      // mesh.
      var newMeshVertexIndices = new HashSet<int>();
      // Split vertex indices are gathered into a set, so an index shared by several side keys
      // counts once.
      foreach (var entry in edgeSplitData)
      {
        var splitVertexIndex = entry.Value.SplitVertexIndex;
        if (0 <= splitVertexIndex && splitVertexIndex < resultMesh.Vertices.Count)
        {
          newMeshVertexIndices.Add(splitVertexIndex);
        }
      }

      var newFaceMap = new Dictionary<int, List<int>>();
      var success = ApplyEdgeSplits(
        sourceMesh, 
        resultMesh, 
        edgeSplitData,
        newMeshVertexIndices,
        newFaceMap
        );

      // Inverse of newFaceMap: for each result face, the source face it came from, or -1. Faces
      // that belong to an ngon keep -1.
      var newFaceIndices = new int[resultMesh.Faces.Count];
      Fill(newFaceIndices, -1);
      foreach (var fkv in newFaceMap)
      {
        var sfi = fkv.Key;
        foreach (var nfi in fkv.Value)
        {
          if (resultMesh.Ngons.NgonIndexFromFaceIndex(nfi) == -1)
          {
            newFaceIndices[nfi] = sfi;
          }
        }
      }

      // Collects result edges with exactly two faces that came from the same ring face, neither of
      // them in an ngon, and whose ends are split vertices used by both faces through the same
      // mesh vertex. These are the new edges drawn across ring faces between split points.
      var naturalXEdgeList = new List<int>();
      for (int ei = 0; ei < resultMesh.TopologyEdges.Count; ei++)
      {
        var fis = resultMesh.TopologyEdges.GetConnectedFaces(ei);
        if (fis.Length == 2)
        {
          if (-1 == resultMesh.Ngons.NgonIndexFromFaceIndex(fis[0])
            && -1 == resultMesh.Ngons.NgonIndexFromFaceIndex(fis[1])
            && newFaceIndices[fis[0]] == newFaceIndices[fis[1]]
            && edgeRing.FaceIndices.Contains(newFaceIndices[fis[0]]))
          {
            var tvis = resultMesh.TopologyEdges.GetTopologyVertices(ei);
            var vi0 = Utilities.VertexIndex(resultMesh, fis[0], tvis[0]);
            var vi1 = Utilities.VertexIndex(resultMesh, fis[1], tvis[0]);
            var vi2 = Utilities.VertexIndex(resultMesh, fis[0], tvis[1]);
            var vi3 = Utilities.VertexIndex(resultMesh, fis[1], tvis[1]);
            // Comparing the mesh vertex each face uses at both ends excludes edges where the two
            // faces meet through separate, unwelded vertices.
            if (vi0 == vi1 && vi2 == vi3 && newMeshVertexIndices.Contains(vi0) && 
              newMeshVertexIndices.Contains(vi2))
            {
              naturalXEdgeList.Add(ei);
            }
          }
        }
      }
      // Reports the topology vertices of the split vertices only when ApplyEdgeSplits succeeded;
      // otherwise the set stays empty.
      accessedTopVertexIndices = new HashSet<int>();
      if (success)
      {
        foreach (var vi in newMeshVertexIndices)
        {
          var tvi = (resultMesh.TopologyVertices.TopologyVertexIndex(vi));
          accessedTopVertexIndices.Add(tvi);
        }
      }

      string errorMessage;
      string newNgonsString;
      var ngonTool = new NgonTool(resultMesh);
      ngonTool.DoNgons(sourceMesh, 
        new List<int>(newFaceIndices), 
        naturalXEdgeList, 
        out errorMessage, out newNgonsString);
      return success;
    }

    /// <summary>
    /// Runs the same pipeline as the EdgeRing overload, but splits the stick edges on the left side
    /// (0) and/or right side (1) of each loop item. Each stick edge gets its stick tangent as
    /// MeasurementDirection, so MeasurementDirectionCorrectionFactor adjusts the distance for the
    /// edge's angle to that tangent.
    /// </summary>
    internal static bool InsertEdges(
      NgonEdgeLoop edgeLoop, 
      bool bLeft,
      bool bRight,
      double distance, 
      bool proportional,
      out Mesh resultMesh,
      out HashSet<int> accessedTopVertexIndices)
    {
      var sourceMesh = edgeLoop.Mesh;
      resultMesh = sourceMesh.DuplicateMesh();
      resultMesh.ClearSurfaceData();

      var edgeSplitArgs = new Utilities.EdgeSplitArgs(sourceMesh);
      if (proportional)
      {
        edgeSplitArgs.ProportionalDistance = distance;
      }
      else
      {
        edgeSplitArgs.AbsoluteDistance = distance;
      }

      var edgeSplitData = new Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData>();

      foreach (var edgeLoopItem in edgeLoop.Items)
      {
        if (bLeft)
        {
          foreach (var stickEdge in edgeLoopItem.StickEdges(0))
          {
            edgeSplitArgs.SourceEdgeIndex = stickEdge.EdgeIndex;
            edgeSplitArgs.StartTopVertexIndex = stickEdge.StartTopVertexIndex;
            // MeasurementDirection is set for every stick edge, so no direction carries over from
            // one edge to the next.
            edgeSplitArgs.MeasurementDirection = stickEdge.Tangent;
            Utilities.AddEdgeSplitVertex(edgeSplitArgs, resultMesh, edgeSplitData);
          }
        }
        if (bRight)
        {
          foreach (var stickEdge in edgeLoopItem.StickEdges(1))
          {
            edgeSplitArgs.SourceEdgeIndex = stickEdge.EdgeIndex;
            edgeSplitArgs.StartTopVertexIndex = stickEdge.StartTopVertexIndex;
            edgeSplitArgs.MeasurementDirection = stickEdge.Tangent;
            Utilities.AddEdgeSplitVertex(edgeSplitArgs, resultMesh, edgeSplitData);
          }
        }
      }

      // Compute list of indices of added mesh vertices. These vertices
      // may be thought of as having been added to edges of the source
      // mesh.
      var newMeshVertexIndices = new HashSet<int>();
      foreach (var entry in edgeSplitData)
      {
        var splitVertexIndex = entry.Value.SplitVertexIndex;
        if (0 <= splitVertexIndex && splitVertexIndex < resultMesh.Vertices.Count)
        {
          newMeshVertexIndices.Add(splitVertexIndex);
        }
      }

      var newFaceMap = new Dictionary<int, List<int>>();
      var success = ApplyEdgeSplits(
        sourceMesh, 
        resultMesh, 
        edgeSplitData, 
        newMeshVertexIndices,
        newFaceMap);

      var newFaceIndices = new int[resultMesh.Faces.Count];
      Fill(newFaceIndices, -1);
      foreach (var fkv in newFaceMap)
      {
        var sfi = fkv.Key;
        foreach (var nfi in fkv.Value)
        {
          if (resultMesh.Ngons.NgonIndexFromFaceIndex(nfi) == -1)
          {
            newFaceIndices[nfi] = sfi;
          }
        }
      }

      var naturalXEdgeList = new List<int>();
      for (int ei = 0; ei < resultMesh.TopologyEdges.Count; ei++)
      {
        var fis = resultMesh.TopologyEdges.GetConnectedFaces(ei);
        if (fis.Length == 2)
        {
          // Cross edges are accepted only inside faces that the loop reports as connected, in
          // place of the ring's face list.
          if (-1 == resultMesh.Ngons.NgonIndexFromFaceIndex(fis[0])
            && -1 == resultMesh.Ngons.NgonIndexFromFaceIndex(fis[1])
            && newFaceIndices[fis[0]] == newFaceIndices[fis[1]]
            && edgeLoop.IsConnectedFace(newFaceIndices[fis[0]]))
          {
            var tvis = resultMesh.TopologyEdges.GetTopologyVertices(ei);
            var vi0 = Utilities.VertexIndex(resultMesh, fis[0], tvis[0]);
            var vi1 = Utilities.VertexIndex(resultMesh, fis[1], tvis[0]);
            var vi2 = Utilities.VertexIndex(resultMesh, fis[0], tvis[1]);
            var vi3 = Utilities.VertexIndex(resultMesh, fis[1], tvis[1]);
            if (vi0 == vi1 && vi2 == vi3 && newMeshVertexIndices.Contains(vi0)
              && newMeshVertexIndices.Contains(vi2))
            {
              naturalXEdgeList.Add(ei);
            }
          }
        }
      }
      accessedTopVertexIndices = new HashSet<int>();
      if (success)
      {
        foreach (var vi in newMeshVertexIndices)
        {
          var tvi = (resultMesh.TopologyVertices.TopologyVertexIndex(vi));
          accessedTopVertexIndices.Add(tvi);
        }
      }

      string errorMessage;
      string newNgonsString;
      var ngonTool = new NgonTool(resultMesh);
      ngonTool.DoNgons(sourceMesh, 
        new List<int>(newFaceIndices), 
        naturalXEdgeList, 
        out errorMessage, out newNgonsString);
      return success;
    }

    /// <summary>
    /// Splits every edge of the listed faces at its midpoint in a duplicate mesh. Edges shared by
    /// two listed faces get one split vertex per side key. Faces outside the list that touch a
    /// split edge are re-tiled as well, so they use the new vertices on their split sides. A quad
    /// with all four edges split becomes four quads around a new centre vertex, and newFaceMap maps
    /// each source face to its faces in newMesh.
    /// </summary>
    internal static bool SubdivideFaces(
      Mesh sourceMesh,
      out Mesh newMesh,
      List<int> sourceFaceIndices,
      out Dictionary<int, List<int>> newFaceMap,
      out HashSet<int> newVertexIndices)
    {
      newMesh = sourceMesh.DuplicateMesh();
      newMesh.ClearSurfaceData();
      
      var edgeSplitData = new Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData>();
      // A face edge shared with a face listed earlier adds nothing new, because its side keys
      // already exist.
      foreach (var sfi in sourceFaceIndices)
      {
        foreach (var sei in sourceMesh.TopologyEdges.GetEdgesForFace(sfi))
        {
          if (!AddEdgeSplitVertex(sourceMesh, sei, newMesh, edgeSplitData))
          {
            newFaceMap = null;
            newVertexIndices = null;
            return false;
          }
        }
      }

      // Compute list of indices of added mesh vertices. These vertices
      // may be thought of as having been added to edges of the source
      // mesh.
      newVertexIndices = new HashSet<int>();
      foreach (var entry in edgeSplitData)
      {
        newVertexIndices.Add(entry.Value.SplitVertexIndex);
      }

      newFaceMap = new Dictionary<int, List<int>>();
      if (!ApplyEdgeSplits(
        sourceMesh, 
        newMesh, 
        edgeSplitData,
        newVertexIndices,
        newFaceMap))
      {
        return false;
      }

      var inverseFaceMap = new int[newMesh.Faces.Count];
      Fill(inverseFaceMap, -1);
      foreach (var kv in newFaceMap)
      {
        var sfi = kv.Key;
        // Only faces outside the list pass their source index to DoNgons; subdivided faces are
        // given -1.
        if (sourceFaceIndices.Contains(sfi)) continue;

        foreach (var nfi in kv.Value)
        {
          inverseFaceMap[nfi] = sfi;
        }
      }
      // Ngons are cleared before DoNgons rebuilds them from the inverse face map.
      newMesh.Ngons.Clear();

      string errorMessage;
      string newNgonsString;
      var ngonTool = new NgonTool(newMesh);
      ngonTool.DoNgons(sourceMesh, 
        new List<int>(inverseFaceMap),
        new List<int>(), 
        out errorMessage, out newNgonsString);

      return true;
    }

    /// <summary>
    /// Mesh vertex that face fi uses at topology vertex tvi, or -1. A triangle reports its repeated
    /// last corner twice; the later match wins, but it is the same vertex.
    /// </summary>
    internal static int VertexIndex(Mesh mesh, int fi, int tvi)
    {
      int vi = -1;
      var tvis = mesh.Faces.GetTopologicalVertices(fi);
      for (int i = 0; i < tvis.Length; i++)
      {
        if (tvis[i] == tvi)
        {
          vi = mesh.Faces[fi][i];
        }
      }
      return vi;
    }

    /// <summary>
    /// Both mesh vertices of face fi at the two given topology vertices; an end the face does not
    /// touch stays -1.
    /// </summary>
    internal static IndexPair VertexIndices(Mesh mesh, int fi, int tvi0, int tvi1)
    {
      var p = new IndexPair(-1, -1);
      var tvis = mesh.Faces.GetTopologicalVertices(fi);
      for (int i = 0; i < tvis.Length; i++)
      {
        if (tvis[i] == tvi0)
        {
          p.I = mesh.Faces[fi][i];
        }
        if (tvis[i] == tvi1)
        {
          p.J = mesh.Faces[fi][i];
        }
      }
      return p;
    }

    /// <summary>
    /// Tessellates every source face with its own FaceTesselator but one shared NewEdgeVertexMap,
    /// so a face finds split vertices that its neighbours already created on sides with the same
    /// mesh vertices. A FaceTesselator returning false stops the run with false; unsupported
    /// patterns throw instead.
    /// </summary>
    internal static bool ApplyEdgeSplits(
      Mesh sourceMesh, 
      Mesh newMesh,
      Dictionary<int, ExtendedMeshEdgeSplitData> edgeSplitData)
    {
      var edgeVertexMap = new NewEdgeVertexMap();
      for (int i = 0; i < sourceMesh.Faces.Count; i++)
      {
        var ft = new FaceTesselator(sourceMesh, newMesh: newMesh, fi: i, 
          edgeSplitData: edgeSplitData, edgeVertexMap: edgeVertexMap);
        if (!ft.Run()) return false;
      }

      // Knowing the vertices of both faces when reaching
      // this point, we can assume that the original source
      // mesh was manifold and not inconsistent at its boundary
      // edges or along the split edges. This is not true
      // for meshes that we get as open from Rhino, though.
      // E.g. high-genus meshes with unclosed edge boundaries
      // and smooth mesh normals may be cut open so that the
      // sharp edges are seperated.
      for (int i = 0; i < sourceMesh.TopologyEdges.Count; i++)
      {
        // Second pass over split edges that have two faces. For each split position, the vertex
        // each face used is located through that face's own mesh-vertex pair, and both vertices
        // are moved to their midpoint. When the two faces share mesh vertices on the edge, both
        // lookups find the same vertex and nothing moves; on an unwelded seam the two copies are
        // brought to one position. A position missing for either face throws.
        ExtendedMeshEdgeSplitData sed;
        if (edgeSplitData.TryGetValue(i, out sed))
        {
          var fis = sourceMesh.TopologyEdges.GetConnectedFaces(i);
          if (fis.Length == 2)
          {
            var tvi = sourceMesh.TopologyEdges.GetTopologyVertices(i);
            // Mesh vertices are read per face because on an unwelded edge the two faces name
            // different mesh vertices for the same topology ends.
            var tvis0 = VertexIndices(sourceMesh, fis[0], tvi[0], tvi[1]);
            var tvis1 = VertexIndices(sourceMesh, fis[1], tvi[0], tvi[1]);
            var ss = sed.SortedSplitPoints(tvi[0]);
            for (int j = 0; j < ss.Count; j++)
            {
              int n0, n1;
              if (edgeVertexMap.TryGetValue(tvis0[0], tvis0[1], j, ss.Count - 1, out n0))
              {
                if (edgeVertexMap.TryGetValue(tvis1[0], tvis1[1], j, ss.Count - 1, out n1))
                {
                  var p = 0.5 * (VertexPoint(newMesh, n0) + VertexPoint(newMesh, n1));
                  newMesh.Vertices.SetVertex(n0, p);
                  newMesh.Vertices.SetVertex(n1, p);
                }
                else
                {
                  throw new Exception("Edge split not done");
                }
              }
              else
              {
                throw new Exception("Edge split not done");
              }
            }
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Rewrites each source face whose sides carry split vertices in edgeSplitData. The face keeps
    /// its index for the first piece, and further pieces are appended; this assumes newMesh holds
    /// the source faces at the same indices, as the duplicate made by the callers does. vi01[s] is
    /// the split vertex on side s, from corner s to corner s + 1 (-1 if there is none), and
    /// evi01[s] is corner s; the pattern is chosen by how many sides are split and which ones.
    /// </summary>
    internal static bool ApplyEdgeSplits(
      Mesh sourceMesh, 
      Mesh newMesh, 
      Dictionary<MeshEdgeVertexIndices, MeshEdgeSplitData> edgeSplitData,
      HashSet<int> addedVertexIndices, 
      Dictionary<int, List<int>> newFaceIndices = null)
    {
      // Marks the source faces that were re-tiled, for the ngon step at the end.
      var mfs = new bool[sourceMesh.Faces.Count];
      for (int sfi = 0; sfi < sourceMesh.Faces.Count; sfi++)
      {
        var sf = sourceMesh.Faces[sfi];
        var n = sf.IsQuad ? 4 : 3;
        var newPoints = 0;
        var vi01 = new int[n];
        var evi01 = new int[n];
        int firstNewFaceIndex = newMesh.Faces.Count;
        for (int sei = 0; sei < n; sei++)
        {
          int s_vi0 = sf[sei];
          int s_vi1 = sf[(sei + 1) % n];
          MeshEdgeSplitData sed;
          // Side keys are mesh-vertex pairs, so a split recorded through another face's different
          // mesh vertices is not seen from this face.
          if (edgeSplitData.TryGetValue(new MeshEdgeVertexIndices(s_vi0, s_vi1), out sed))
          {
            vi01[sei] = sed.SplitVertexIndex;
            newPoints++;
          }
          else
          {
            vi01[sei] = -1;
          }
          evi01[sei] = s_vi0;
        }

        // Record index of first added face. We are going to add more
        // faces to the new mesh, and the first index of previous faces
        // is the same as the indices of the corresponding old faces.
        firstNewFaceIndex = newMesh.Faces.Count;

        if (sf.IsQuad)
        {
          // In some cases, such as mesh cut by planes, adding mesh vertices,
          // but not yet splitting edges, produce quad faces that are
          // slightly spatially inconsistent. We use a blend of barycentric
          // vertex positions computation in those cases, and we want to set
          // the positions of all those blended new vertices to the computed
          // target point

          if (newPoints == 4)
          {
            // All four sides split: a centre vertex is blended from the corners. Each w is one
            // minus the distance from a corner to its side's split point, divided by that side's
            // length, and the centre weights are the same products the quad tessellators use. With
            // midpoints on every side, each corner gets 0.25.
            var np0 = VertexPoint(newMesh, evi01[0]);
            var np1 = VertexPoint(newMesh, evi01[1]);
            var np2 = VertexPoint(newMesh, evi01[2]);
            var np3 = VertexPoint(newMesh, evi01[3]);
            var nvp0 = VertexPoint(newMesh, vi01[0]);
            var nvp1 = VertexPoint(newMesh, vi01[1]);
            var nvp2 = VertexPoint(newMesh, vi01[2]);
            var nvp3 = VertexPoint(newMesh, vi01[3]);
            var w0 = 1.0 - np0.DistanceTo(nvp0) / np0.DistanceTo(np1);
            var w1 = 1.0 - np1.DistanceTo(nvp1) / np1.DistanceTo(np2);
            var w2 = 1.0 - np2.DistanceTo(nvp2) / np2.DistanceTo(np3);
            var w3 = 1.0 - np3.DistanceTo(nvp3) / np3.DistanceTo(np0);
            var ws = new double[]
            {
              w0 * (1.0 - w3), w1 * (1.0 - w0), w2 * (1.0 - w1), w3 * (1.0 - w2)
            };
            var weights = new float[] { (float)ws[0], (float)ws[1], (float)ws[2], (float)ws[3] };
            var vi = AddNewMeshVertex(sourceMesh, newMesh, evi01, weights);
            addedVertexIndices.Add(vi);

            // Add four new faces. The first will replace the original faces, 
            // also in terms of being the first face being added if there is
            // any futher face additions in the processing loop.
            newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], vi, vi01[3]);
            // Each of the four quads holds one corner, the split points on that corner's two
            // sides, and the centre.
            newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi, vi01[0]));
            newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi, vi01[1]));
            newMesh.Faces.AddFace(new MeshFace(evi01[3], vi01[3], vi, vi01[2]));
            mfs[sfi] = true;
          }
          else if (newPoints == 1)
          {
            // One split side: the split point is joined to the two far corners, giving three
            // triangles, and the source index keeps the triangle at the side's starting corner.
            if (0 <= vi01[0])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], evi01[3]);
              newMesh.Faces.AddFace(new MeshFace(evi01[2], evi01[3], vi01[0]));
              newMesh.Faces.AddFace(new MeshFace(evi01[1], evi01[2], vi01[0]));
              mfs[sfi] = true;
            }
            else if (0 <= vi01[1])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(evi01[3], evi01[0], vi01[1]));
              newMesh.Faces.AddFace(new MeshFace(evi01[2], evi01[3], vi01[1]));
              mfs[sfi] = true;
            }
            else if (0 <= vi01[2])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[2], vi01[2], evi01[1]);
              newMesh.Faces.AddFace(new MeshFace(evi01[0], evi01[1], vi01[2]));
              newMesh.Faces.AddFace(new MeshFace(evi01[3], evi01[0], vi01[2]));
              mfs[sfi] = true;
            }
            else if (0 <= vi01[3])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[3], vi01[3], evi01[2]);
              newMesh.Faces.AddFace(new MeshFace(evi01[1], evi01[2], vi01[3]));
              newMesh.Faces.AddFace(new MeshFace(evi01[0], evi01[1], vi01[3]));
              mfs[sfi] = true;
            }
          }
          else if (newPoints == 3)
          {
            // Three split sides: a quad spans the unsplit side, one triangle sits at each of the
            // two corners between split sides, and one triangle joins the three split points.
            // Example with side 3 unsplit: the quad is corner 0, split 0, split 2, corner 3.
            if (vi01[3] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], vi01[2], evi01[3]);
              newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi01[0]));
              newMesh.Faces.AddFace(new MeshFace(vi01[0], vi01[1], vi01[2]));
              newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi01[1]));
              mfs[sfi] = true;
            }
            else if (vi01[0] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], vi01[3], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi01[1]));
              newMesh.Faces.AddFace(new MeshFace(vi01[1], vi01[2], vi01[3]));
              newMesh.Faces.AddFace(new MeshFace(evi01[3], vi01[3], vi01[2]));
              mfs[sfi] = true;
            }
            else if (vi01[1] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[2], vi01[2], vi01[0], evi01[1]);
              newMesh.Faces.AddFace(new MeshFace(evi01[3], vi01[3], vi01[2]));
              newMesh.Faces.AddFace(new MeshFace(vi01[2], vi01[3], vi01[0]));
              newMesh.Faces.AddFace(new MeshFace(evi01[0], vi01[0], vi01[3]));
              mfs[sfi] = true;
            }
            else if (vi01[2] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[3], vi01[3], vi01[1], evi01[2]);
              newMesh.Faces.AddFace(new MeshFace(evi01[0], vi01[0], vi01[3]));
              newMesh.Faces.AddFace(new MeshFace(vi01[3], vi01[0], vi01[1]));
              newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi01[0]));
              mfs[sfi] = true;
            }
          }
          else if (newPoints == 2)
          {
            // Two opposite sides split: the line between the two split points divides the quad
            // into two quads.
            if (vi01[0] >= 0 && vi01[2] >= 0)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], vi01[2], evi01[3]);
              newMesh.Faces.AddFace(new MeshFace(evi01[1], evi01[2], vi01[2], vi01[0]));
              mfs[sfi] = true;
            }
            else if (vi01[1] >= 0 && vi01[3] >= 0)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], vi01[3], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(evi01[2], evi01[3], vi01[3], vi01[1]));
              mfs[sfi] = true;
            }
            else if (vi01[0] >= 0 && vi01[1] >= 0)
            {
              // Two adjacent sides split: four triangles, one cutting off the corner between the
              // split sides and three covering the rest. Example with sides 0 and 1: (corner 0,
              // split 0, corner 3), (corner 1, split 1, split 0), (corner 2, corner 3, split 1)
              // and (corner 3, split 0, split 1).
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], evi01[3]);
              newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi01[0]));
              newMesh.Faces.AddFace(new MeshFace(evi01[2], evi01[3], vi01[1]));
              newMesh.Faces.AddFace(new MeshFace(evi01[3], vi01[0], vi01[1]));
              mfs[sfi] = true;
            }
            else if (vi01[1] >= 0 && vi01[2] >= 0)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi01[1]));
              newMesh.Faces.AddFace(new MeshFace(evi01[3], evi01[0], vi01[2]));
              newMesh.Faces.AddFace(new MeshFace(evi01[0], vi01[1], vi01[2]));
              mfs[sfi] = true;
            }
            else if (vi01[2] >= 0 && vi01[3] >= 0)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[2], vi01[2], evi01[1]);
              newMesh.Faces.AddFace(new MeshFace(evi01[3], vi01[3], vi01[2]));
              newMesh.Faces.AddFace(new MeshFace(evi01[0], evi01[1], vi01[3]));
              newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[2], vi01[3]));
              mfs[sfi] = true;
            }
            else if (vi01[3] >= 0 && vi01[0] >= 0)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[3], vi01[3], evi01[2]);
              newMesh.Faces.AddFace(new MeshFace(evi01[0], vi01[0], vi01[3]));
              newMesh.Faces.AddFace(new MeshFace(evi01[1], evi01[2], vi01[0]));
              newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[3], vi01[0]));
              mfs[sfi] = true;
            }

          }

        }
        else // (is triangle)
        {
          // Triangle with all three sides split: a vertex is blended with weights of one third
          // each, and three quads are built around it, each with one corner and the split points
          // on that corner's two sides.
          if (newPoints == 3)
          {
            // One valid option is that we don't connect the two center points
            // with a null-area quad. But we do, because
            // that only causes the face normals to fail to be facing in the
            // same direction in a few face visualisation cases.
            // The vertex will have to have its position replaced by the
            // barycenter position, however, otherwise there will 
            // elsewhere be a crack formed beside the missing vertex.
            // (Actually, we could get away with not doing this in some
            // cases, but we currently do not make that distinction.)
            var ws = new float[] { 1.0f / 3.0f, 1.0f / 3.0f, 1.0f / 3.0f };
            var vi = AddNewMeshVertex(sourceMesh, newMesh, evi01, ws);
            addedVertexIndices.Add(vi);
            newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], vi, vi01[2]);
            newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi, vi01[0]));
            newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi, vi01[1]));
            mfs[sfi] = true;
          }
          else if (newPoints == 1)
          {
            // One split side of a triangle: the split point is joined to the opposite corner,
            // giving two triangles.
            if (0 <= vi01[0])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], evi01[2]);
              newMesh.Faces.AddFace(new MeshFace(vi01[0], evi01[1], evi01[2]));
            }
            else if (0 <= vi01[1])
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(vi01[1], evi01[2], evi01[0]));
            }
            else
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[2], vi01[2], evi01[1]);
              newMesh.Faces.AddFace(new MeshFace(vi01[2], evi01[0], evi01[1]));
            }
            mfs[sfi] = true;
          }
          else if (newPoints == 2)
          {
            // Two split sides of a triangle: a quad on the unsplit side plus a triangle at the
            // corner between the split sides.
            if (vi01[2] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[0], vi01[0], vi01[1], evi01[2]);
              newMesh.Faces.AddFace(new MeshFace(evi01[1], vi01[1], vi01[0]));
            }
            else if (vi01[0] == -1)
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[1], vi01[1], vi01[2], evi01[0]);
              newMesh.Faces.AddFace(new MeshFace(evi01[2], vi01[2], vi01[1]));
            }
            else
            {
              newMesh.Faces[sfi] = new MeshFace(evi01[2], vi01[2], vi01[0], evi01[1]);
              newMesh.Faces.AddFace(new MeshFace(evi01[0], vi01[0], vi01[2]));
            }
            mfs[sfi] = true;
          }
        }

        // Each source face maps to its own index followed by every face appended while it was
        // processed; an untouched face maps to itself alone.
        if (newFaceIndices != null)
        {
          var newFaceIndexList = new List<int>();
          newFaceIndexList.Add(sfi);
          for (int i = firstNewFaceIndex; i < newMesh.Faces.Count; i++)
          {
            newFaceIndexList.Add(i);
          }
          newFaceIndices.Add(sfi, newFaceIndexList);
        }

        // Appended faces inherit the source face's normal, so FaceNormals stays at one entry per
        // face; the replaced face keeps the normal already stored at its index.
        if (sourceMesh.FaceNormals.Count == sourceMesh.Faces.Count)
        {
          while (newMesh.FaceNormals.Count < newMesh.Faces.Count)
          {
            newMesh.FaceNormals.AddFaceNormal(sourceMesh.FaceNormals[sfi]);
          }
        }
      }

      // Ngons are rebuilt from the source: only those with no re-tiled face are added back, so an
      // ngon containing any split face is dropped.
      if (newMesh.Ngons.Count > 0)
      {
        // Add back all ngons that were not touched. We know that all remaining
        // ngon mesh edges will have to have had at least one point split on any
        // face connected to any edge of the ngon
        newMesh.Ngons.Clear();

        foreach (var ngon in sourceMesh.Ngons)
        {
          var retainNgon = false;
          foreach (var fi in ngon.FaceIndexList())
          {
            int ifi = (int)fi;
            if (mfs[ifi])
            {
              retainNgon = true;
            }
          }
          if (!retainNgon)
          {
            newMesh.Ngons.AddNgon(ngon);
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Line from tvi0 to the other end of ei. If tvi0 is not an end of ei, the lookup yields -1 and
    /// TopVertexPoint throws.
    /// </summary>
    public static Line OrientedEdgeLine(Mesh mesh, int ei, int tvi0)
    {
      var tvi1 = OtherTopVertexIndex(mesh, ei, tvi0);
      return new Line(TopVertexPoint(mesh, tvi0), TopVertexPoint(mesh, tvi1));
    }

    /// <summary>
    /// The two edges of face fi that meet at tvi, in face edge order; fewer than two throws, and at
    /// most two are recorded.
    /// </summary>
    public static IndexPair ConnectedEdges(Mesh mesh, int fi, int tvi)
    {
      var c = new IndexPair(-1, -1);
      foreach (var ei in mesh.TopologyEdges.GetEdgesForFace(fi))
      {
        var ip = mesh.TopologyEdges.GetTopologyVertices(ei);
        if (ip.I == tvi || ip.J == tvi)
        {
          if (c.I == -1) { c.I = ei; }
          else if (c.J == -1) { c.J = ei; }
        }
      }
      if (c.I == -1 || c.J == -1)
        throw new ArgumentException("Invalid arguments for ConnectedEdges");
      return c;
    }

    /// <summary>
    /// Recomputes all vertex normals, then restores the saved normal of every vertex not listed, so
    /// only the listed vertices get fresh normals. Vertices beyond the old normal count keep the
    /// computed ones. Listed indices must lie within the vertex range.
    /// </summary>
    public static void RebuildVertexNormals(Mesh mesh, IEnumerable<int> vis)
    {
      var skip = new bool[mesh.Vertices.Count];
      foreach (var vi in vis) { skip[vi] = true; }

      var normals = new List<Vector3f>(mesh.Normals.Count);
      normals.AddRange(mesh.Normals);
      mesh.Normals.ComputeNormals();
      for (int i = 0; i < mesh.Vertices.Count; i++)
      {
        if (!skip[i] && i < normals.Count)
        {
          mesh.Normals.SetNormal(i, normals[i]);
        }
      }
    }

    /// <summary>
    /// Applies the same save, recompute and restore pattern to face normals. When the mesh does not
    /// have one normal per face, everything is recomputed and the list is ignored.
    /// </summary>
    public static void RebuildFaceNormals(Mesh mesh, IEnumerable<int> fis)
    {
      if (mesh.FaceNormals.Count != mesh.Faces.Count)
      {
        mesh.FaceNormals.ComputeFaceNormals();
        return;
      }
      var skip = new bool[mesh.Faces.Count];
      foreach (var fi in fis) { skip[fi] = true; }

      var normals = new Vector3f[mesh.FaceNormals.Count];
      for (int i = 0; i < mesh.FaceNormals.Count; i++)
      {
        normals[i] = mesh.FaceNormals[i];
      }
      mesh.FaceNormals.Clear();
      mesh.FaceNormals.ComputeFaceNormals();
      for (int i = 0; i < mesh.FaceNormals.Count; i++)
      {
        if (!skip[i])
        {
          mesh.FaceNormals.SetFaceNormal(i, normals[i]);
        }
      }
    }

    /// <summary>
    /// Widens the update by one ring: faces around the given vertices get new face normals, and
    /// every corner of those faces gets a new vertex normal, because a neighbour's vertex normal
    /// depends on the faces that moved.
    /// </summary>
    public static void RebuildNeighborhoodNormals(Mesh mesh, IEnumerable<int> vis)
    {
      var fis = new HashSet<int>();
      var vis1 = new HashSet<int>();
      foreach (var vi in vis)
      {
        foreach (var fi in mesh.Vertices.GetVertexFaces(vi))
        {
          fis.Add(fi);
          for (int i = 0; i < 4; i++)
          {
            vis1.Add(mesh.Faces[fi][i]);
          }
        }
      }
      RebuildFaceNormals(mesh, fis);
      RebuildVertexNormals(mesh, vis1);
    }

    /// <summary>
    /// Reads the double-precision location when the mesh keeps one; otherwise the float location is
    /// widened to Point3d.
    /// </summary>
    public static Point3d VertexPoint(Mesh mesh, int vi)
    {
      if (mesh == null || vi < 0 || vi >= mesh.Vertices.Count)
        throw new ArgumentException("Invalid arguments to VertexPoint");

      if (mesh.Vertices.UseDoublePrecisionVertices)
      {        
        return mesh.Vertices.Point3dAt(vi);
      }
      
        return mesh.Vertices[vi];
      
    }

    /// <summary>
    /// Location of a topology vertex, taken from its first mesh vertex.
    /// </summary>
    public static Point3d TopVertexPoint(Mesh mesh, int tvi)
    {
      if (mesh == null || tvi < 0 || tvi >= mesh.TopologyVertices.Count)
        throw new ArgumentException("Invalid arguments to TopVertexPoint");

      var vis = mesh.TopologyVertices.MeshVertexIndices(tvi);
      if (vis.Length == 0)
        throw new Exception("TopVertexPoint encountered topological vertex without mesh vertices");

      return VertexPoint(mesh, vis[0]);
    }

    public static Line GetLine(Mesh mesh, int tviStart, int tviEnd)
    {
      return new Line(TopVertexPoint(mesh, tviStart), TopVertexPoint(mesh, tviEnd));
    }

    /// <summary>
    /// Prompts for mesh edges with a GetEdges picker; the EdgeLoop option hands the selection to
    /// GetNgonEdgeLoop.Get instead. On success the selection is written to meshSubObjectSelection
    /// as topology edges, the document selection is cleared, and GetResult.Object is returned. Any
    /// other result, including a cancelled loop pick, is returned unchanged and leaves the
    /// selection argument as it was.
    /// </summary>
    public static GetResult GetMeshEdges(
      RhinoDoc doc,
      RunMode mode,
      string prompt,
      ref MeshSubObjectSelection meshSubObjectSelection,
      bool onlyManifold,
      bool onlyNaked,
      bool allowPreSelection)
    {
      using (var go = new GetEdges(prompt, onlyManifold, onlyNaked, false))
      {
        go.EnablePreSelect(allowPreSelection, true);
        int edgeLoopIndex = go.AddOption("EdgeLoop");
        var result = go.GetMultiple(1, 0);
        if (result == GetResult.Option && edgeLoopIndex == go.Option().Index)
        {
          var ngonEdgeLoop = new List<ObjRef>();
          result = GetNgonEdgeLoop.Get(doc, mode, ngonEdgeLoop, onlyNaked, 25.0);
          if (result == GetResult.Object)
          {
            meshSubObjectSelection = new MeshSubObjectSelection(
              ngonEdgeLoop, ComponentIndexType.MeshTopologyEdge);
          }
          else
          {
            return result;
          }
        }
        else if (result == GetResult.Object)
        {
          meshSubObjectSelection = new MeshSubObjectSelection(
            go.Objects(), ComponentIndexType.MeshTopologyEdge);
        }
        else
        {
          return result;
        }
        doc.Objects.UnselectAll();
      }
      return GetResult.Object;
    }

    /// <summary>
    /// Prompts for mesh faces or ngons, optionally offering the retopo options. The prompt repeats
    /// while a retopo option is used. Options are rebuilt on each pass because the offset and
    /// object options appear only while RetopoSnap is on, and an option left out keeps index -1, so
    /// it can never match. Choosing FaceLoop or picking directly ends the loop; ngons in the
    /// selection are then converted to faces, and the toggle and offset are stored back into
    /// RetopoSettings.
    /// </summary>
    public static GetResult GetMeshFaces(
      RhinoDoc doc,
      RunMode mode,
      string prompt,
      ref MeshSubObjectSelection meshSubObjectSelection,
      bool allowPreSelection = true,
      bool showRetopoOption = false)
    {
      // Option values start from the stored RetopoSettings, so the prompt shows the last used
      // state.
      var on = new OptionToggle(
        RetopoSettings.Instance.RetopoSnapEnabled, "Off", "On");
      var offsetOption = new OptionDouble(
        RetopoSettings.Instance.RetopoOffset
        );

      using (var go = new GetObject())
      {
        go.SetCommandPrompt(prompt);

        go.EnablePreSelect(allowPreSelection, true);
        go.GeometryFilter = ObjectType.MeshFace;
        go.SubObjectSelect = true;

        int faceLoopIndex;
        int retopoSnapOptionIndex;
        int retopoOffsetIndex;
        int retopoObjectsIndex;
        GetResult result;
        var faceLoopPicked = false;
        for (; ; )
        {
          go.ClearCommandOptions();
          faceLoopIndex = go.AddOption("FaceLoop");
          retopoSnapOptionIndex = -1;
          retopoOffsetIndex = -1;
          retopoObjectsIndex = -1;
          if (showRetopoOption)
          {
            retopoSnapOptionIndex = go.AddOptionToggle("RetopoSnap", ref on);
            if (on.CurrentValue)
            {
              retopoOffsetIndex = go.AddOptionDouble("RetopoOffset", ref offsetOption);
              retopoObjectsIndex = go.AddOption("RetopoObjects");
            }
          }

          result = go.GetMultiple(1, 0);
          // The FaceLoop option starts a separate pick, and its result ends the prompt whether or
          // not it succeeded.
          if (result == GetResult.Option && faceLoopIndex == go.Option().Index)
          {
            // User is picking an NgonFaceLoop in an inner loop.
            var ngonFaceLoop = new List<ObjRef>();
            result = GetFaceLoop.Get(doc, mode, ngonFaceLoop);
            if (result == GetResult.Object)
            {
              meshSubObjectSelection = new MeshSubObjectSelection(
                ngonFaceLoop, new[] 
                { ComponentIndexType.MeshFace,
                ComponentIndexType.MeshNgon });
              faceLoopPicked = true;
              break;
            }
            return result;
          }
          else if (result == GetResult.Option && retopoSnapOptionIndex == go.Option().Index)
          {
            if (showRetopoOption)
            {
              RetopoSettings.Instance.RetopoSnapEnabled = on.CurrentValue;
            }
            continue;
          }
          else if (result == GetResult.Option && retopoOffsetIndex == go.Option().Index)
          {
            if (showRetopoOption)
            {
              RetopoSettings.Instance.RetopoOffset = offsetOption.CurrentValue;
            }
            continue;
          }
          else if (result == GetResult.Option && retopoObjectsIndex == go.Option().Index)
          {
            if (showRetopoOption)
            {
              RetopoSettings.SelectRetopoObjects(doc, mode, false, true);
            }
            continue;
          }
          break;
        }

        if (!faceLoopPicked)
        {
          if (result == GetResult.Object)
          {
            // User did not select NgonFaceLoop in an inner loop.
            meshSubObjectSelection = new MeshSubObjectSelection(go.Objects(),
              new[]
            { ComponentIndexType.MeshFace,
              ComponentIndexType.MeshNgon });
          }
          else
          {
            return result;
          }
        }

        doc.Objects.UnselectAll();
      }
      // Ngon conversion runs for both the FaceLoop path and the direct pick path.
      meshSubObjectSelection.ConvertNgonsToFaces(doc);
      if (showRetopoOption)
      {
        RetopoSettings.Instance.RetopoSnapEnabled = on.CurrentValue;
        RetopoSettings.Instance.RetopoOffset = offsetOption.CurrentValue;
      }
      return GetResult.Object;
    }

    /// <summary>
    /// Rotates the array one place toward higher indices per step, moving the last element to the
    /// front. Example: [a,b,c,d] with count 1 gives [d,a,b,c]. Arrays of length 2 or less are left
    /// unchanged.
    /// </summary>
    internal static void RollLeft<T>(T[] array, int count)
    {
      if (array.Length > 2)
      {
        for (int i = 0; i < count; i++)
        {
          T e = array[array.Length - 1];
          for (int j = array.Length - 1; j > 0; j--)
          {
            array[j] = array[j - 1];
          }
          array[0] = e;
        }
      }
    }

    // Fixes a face in response to changed vertices. If one or more corners
    // end up colocated, they will appropriately be adjusted to reflect this.
    // This quad face will end up a triangle, but any normal validity check
    // and good luck.
    internal static bool FixFace(
      Mesh mesh,
      ref MeshFace face,
      out bool trash)
    {
      // Detects corners that now share a topology vertex after vertices were moved, and returns
      // false when no two corners coincide. It returns true with trash set when more than two
      // corners are involved or two opposite corners coincide, since no valid face remains. With
      // exactly two adjacent coinciding corners, the arrays are rotated so that pair sits at
      // positions 2 and 3, and the last corner is set to the third, turning the face into a
      // triangle.
      trash = false;
      int[] fis = new int[4];
      for (int i = 0; i < 4; i++) fis[i] = face[i];
      int[] vis = new int[4];
      // A triangle already repeats its third corner as its fourth, so those two always match; a
      // triangle with any further coincidence is trashed.
      for (int i = 0; i < 4; i++)
        vis[i] = mesh.TopologyVertices.TopologyVertexIndex(fis[i]);
      var skip = new bool[4];
      for (int i = 0; i < 4; i++)
      {
        for (int j = i + 1; j < 4; j++)
        {
          if (vis[i] == vis[j])
          {
            skip[i] = true;
            skip[j] = true;
          }
        }
      }
      var skips = 0;
      for (int i = 0; i < 4; i++) if (skip[i]) skips++;
      if (skips > 2)
      {
        trash = true;
        return true;
      }
      if ((skip[0] && skip[2]) || (skip[1] && skip[3]))
      {
        trash = true;
        return true;
      }
      // Example: marks at positions 0 and 1 rotate by 2, turning [a,b,c,d] into [c,d,a,b].
      if (skips == 2)
      {
        // Rotate back so that the first two entries
        // are the duplicates.
        if (skip[0] && skip[1])
        {
          RollLeft(fis, 2);
          RollLeft(vis, 2);
          RollLeft(skip, 2);
        }
        else
        if (skip[1] && skip[2])
        {
          RollLeft(fis, 1);
          RollLeft(vis, 1);
          RollLeft(skip, 1);
        }
        else
        if (skip[3] && skip[0])
        {
          RollLeft(fis, 3);
          RollLeft(vis, 3);
          RollLeft(skip, 3);
        }
        // Two different mesh vertices at one topology vertex are collapsed onto the third corner's
        // mesh vertex.
        if (fis[2] != fis[3])
        {
          if (vis[2] != vis[3])
            throw new Exception("Internal face fixing error");
          fis[3] = fis[2];
        }
        for (int i = 0; i < 4; i++) face[i] = fis[i];
        return true;
      }
      return false;
    }

    /// <summary>
    /// Moves the given mesh vertices, collapses or deletes faces whose corners now coincide,
    /// optionally welds around the moved vertices, and removes unused vertices. DestroyTopology
    /// after moving lets the topology, and with it the coincidence test in FixFace, reflect the new
    /// positions. Faces to delete are collected first and removed after the loop, so face indices
    /// stay valid while iterating. The method always returns true.
    /// </summary>
    public static bool MoveVertices(
      Mesh mesh,
      Dictionary<int, Point3d> vertexTargets,
      bool weld, 
      double weldAngleTolRad)
    {
      foreach (var item in vertexTargets)
      {
        mesh.Vertices.SetVertex(item.Key, item.Value);
      }

      mesh.DestroyTopology();

      var trash = new List<int>();
      
      for (int fi = 0; fi < mesh.Faces.Count; fi++)
      {
        var face = mesh.Faces[fi];
        // Only faces that reference a moved vertex can have gained a coincident corner, so the
        // others are not examined.
        if (vertexTargets.ContainsKey(face[0]) ||
          vertexTargets.ContainsKey(face[1]) ||
          vertexTargets.ContainsKey(face[2]) ||
          vertexTargets.ContainsKey(face[3]))
        {
          bool faceTrashed;
          if (FixFace(mesh, ref face, out faceTrashed))
          {
            if (faceTrashed)
            {
              trash.Add(fi);
            }
            else
            {
              mesh.Faces.SetFace(fi, face);
            }
          }
        }
      }

      // Topology is invalidated again because faces were rewritten.
      mesh.DestroyTopology();
      
      if (trash.Count > 0)
      {
        mesh.Faces.DeleteFaces(trash);
        mesh.DestroyTopology();
      }

      // Only faces around the moved vertices are passed to MeshWelder, together with the angle
      // tolerance in radians.
      if (weld)
      {
        var affectedFaces = new List<int>();
        foreach (var vi in vertexTargets.Keys)
        {
          var fis = mesh.Vertices.GetVertexFaces(vi);
          if (fis != null)
          {
            foreach (var fi in fis)
            {
              if (!affectedFaces.Contains(fi)) affectedFaces.Add(fi);
            }
          }
        }
        var meshWelder = new MeshWelder(mesh, affectedFaces, weldAngleTolRad);
        meshWelder.Execute();
      }

      // CullUnused renumbers the remaining vertices, so vertex indices held from before this call,
      // including the dictionary keys, no longer apply afterwards.
      mesh.Vertices.CullUnused();
      mesh.DestroyTopology();
      return true;
    }

    /// <summary>
    /// Expands each topology vertex to all of its mesh vertices and sends each to the same target,
    /// so unwelded copies at one location move together.
    /// </summary>
    public static bool MoveTopVertices(
      Mesh mesh,
      Dictionary<int, Point3d> topVertexTargets,
      bool weld, 
      double weldAngleTolRad)
    {
      var vertexTargets = new Dictionary<int, Point3d>();
      foreach (var pair in topVertexTargets)
      {
        var vis = mesh.TopologyVertices.MeshVertexIndices(pair.Key);
        foreach (var vi in vis)
        {
          vertexTargets.Add(vi, pair.Value);        
        }
      }
      return MoveVertices(mesh, vertexTargets, weld, weldAngleTolRad);
    }
    
    /// <summary>
    /// Appends all of source's vertices and faces to target and reports where each one went.
    /// Normals, texture coordinates and face normals are copied only when both meshes have complete
    /// lists; otherwise target's list is cleared so it cannot fall out of step with its vertices or
    /// faces. Surface data is always cleared. Ngons are copied with their face and boundary indices
    /// translated through the two maps.
    /// </summary>
    public static void AppendMesh(
      Mesh target, 
      Mesh source, 
      out int[] sourceVertexMap, 
      out int[] sourceFaceMap)
    {
      var copyNormals = target.Normals.Count == target.Vertices.Count 
        && source.Normals.Count == source.Vertices.Count;
      var copyTextureCoordinates = target.TextureCoordinates.Count == target.Vertices.Count
        && source.TextureCoordinates.Count == source.Vertices.Count;
      var copySurfaceParameters = false; // Just not yet up to that.
      var copyFaceNormals = target.FaceNormals.Count == target.Faces.Count 
        && source.FaceNormals.Count == source.Faces.Count;

      if (!copyNormals) { target.Normals.Clear(); }
      if (!copyTextureCoordinates) { target.TextureCoordinates.Clear(); }
      if (!copySurfaceParameters) { target.ClearSurfaceData(); }
      if (!copyFaceNormals) { target.FaceNormals.Clear(); }

      sourceVertexMap = new int[source.Vertices.Count];
      sourceFaceMap = new int[source.Faces.Count];

      // New indices are running counts, so source vertex svi lands at target's original vertex
      // count plus svi.
      for (int svi = 0; svi < source.Vertices.Count; svi++)
      {
        var tvi = target.Vertices.Count;
        target.Vertices.Add(VertexPoint(source, svi));
        if (copyNormals)
        {
          target.Normals.Add(source.Normals[svi]);
        }
        if (copyTextureCoordinates)
        {
          target.TextureCoordinates.Add(source.TextureCoordinates[svi]);
        }
        if (copySurfaceParameters)
        {
          // To copy surface parameters, we would need to check if the vertex
          // positions of the mesh map to parameters on surfaces of the
          // breps corresponding to the mesh.
          throw new NotImplementedException("Surface parameters not supported in AppendMesh");
        }
        sourceVertexMap[svi] = tvi;
      }

      for (int sfi = 0; sfi < source.Faces.Count; sfi++)
      {
        var tfi = target.Faces.Count;
        var vi0 = sourceVertexMap[source.Faces[sfi].A];
        var vi1 = sourceVertexMap[source.Faces[sfi].B];
        var vi2 = sourceVertexMap[source.Faces[sfi].C];
        var vi3 = sourceVertexMap[source.Faces[sfi].D];
        target.Faces.AddFace(vi0, vi1, vi2, vi3);
        if (copyFaceNormals)
        {
          target.FaceNormals.AddFaceNormal(source.FaceNormals[sfi]);
        }
        sourceFaceMap[sfi] = tfi;
      }
      
      // Every ngon is copied, since all of its faces and boundary vertices were appended.
      foreach (var ngon in source.Ngons)
      {
        var targetVis= new List<int>();
        var targetFis = new List<int>();
        foreach (var sfi in ngon.FaceIndexList())
        {
          var testFi = sourceFaceMap[(int) sfi];
          targetFis.Add(testFi);
        }
        foreach (var svi in ngon.BoundaryVertexIndexList())
        {
          var tvi = sourceVertexMap[(int) svi];
          targetVis.Add(tvi);
        }
        var targetNgon = MeshNgon.Create(targetVis, targetFis);
        target.Ngons.AddNgon(targetNgon);
      }
    }

    /// <summary>
    /// Combines target and source into a new mesh and replaces target with it, leaving the original
    /// target object unchanged. Both component maps start as identity. The source map's vertex and
    /// face maps are replaced by the append results, while the target's stay identity because its
    /// components keep their indices at the front. Topology vertices and edges are remapped for
    /// both meshes, since the combined mesh has its own topology.
    /// </summary>
    internal static void AppendMesh(
      ref Mesh target,
      Mesh source,
      out MeshComponentMap targetMap,
      out MeshComponentMap sourceMap)
    {
      var newMesh = target.DuplicateMesh();
      targetMap = new MeshComponentMap(target);
      sourceMap = new MeshComponentMap(source);

      int[] vs, fs;
      AppendMesh(newMesh, source, out vs, out fs);
      sourceMap.VertexMap = vs;
      sourceMap.FaceMap = fs;
      targetMap.RemapEdgesAndTopVertices(target, newMesh);
      sourceMap.RemapEdgesAndTopVertices(source, newMesh);
      target = newMesh;
    }

    #region Array ext

    internal static void Fill(this int[] list, int value)
    {
      for (int i = 0; i < list.Length; i++)
        list[i] = value;
    }

    #endregion

    #region Point2d ext
    /// <summary>
    /// Component-wise mean; an empty list returns the origin instead of dividing by zero.
    /// </summary>
    internal static Point2d Average(this List<Point2d> list)
    {
      Point2d res = Point2d.Origin;
      list.ForEach(pt => res += pt);
      if (list.Count > 0)
        res /= (double)list.Count;
      return res;
    }
    #endregion

    #region Point3d ext
    /// <summary>
    /// Component-wise mean of 3D points; an empty list returns the origin.
    /// </summary>
    internal static Point3d Average(this List<Point3d> list)
    {
      Point3d res = Point3d.Origin;
      list.ForEach(pt => res += pt);
      if (list.Count > 0)
        res /= (double)list.Count;
      return res;
    }
    #endregion

    #region List<int> ext
    /// <summary>
    /// Inserts items between the consecutive items itemBefore and itemAfter.
    /// </summary>
    /// <param name="list"></param>
    /// <param name="itemBefore"></param>
    /// <param name="itemAfter"></param>
    /// <param name="items"></param>
    /// <param name="error"></param>
    internal static bool InsertBetween(
      this List<int> list, int itemBefore, int itemAfter, List<int> items, 
      out string error)
    {
      // Treats list as a cycle and inserts items between the first adjacent occurrence of
      // itemBefore and itemAfter, in either order and across the wrap from last to first. Example:
      // [1,2,3] with before 2, after 3 and items [7,8] gives [1,2,7,8,3]. With before 3 and after
      // 2 the pair appears reversed, so the items go in reversed, giving [1,2,8,7,3], which read
      // from 3 back to 2 lists 7 then 8. Across the wrap, before 3 and after 1 give [7,8,1,2,3].
      // If the pair is never adjacent, error is set and false is returned.
      int beforeIndex = -1;
      int afterIndex = -1;
      bool beforeAfter = false;
      for (int i = 0; i < list.Count; i++)
      {
        var e = (i + 1) % list.Count;
        if (list[i] == itemBefore && list[e] == itemAfter)
        {
          beforeIndex = i;
          afterIndex = e;
          beforeAfter = false;
          break;
        }
        else
        if (list[e] == itemBefore && list[i] == itemAfter)
        {
          beforeIndex = e;
          afterIndex = i;
          beforeAfter = true;
          break;
        }
      }
      if (afterIndex == -1 || beforeIndex == -1)
      {
        error = "Invalid arguments for InsertBetween";
        return false;
      }
      if (!beforeAfter)
      {
        list.InsertRange(afterIndex, items);
      }
      else
      {
        var rvItems = new List<int>(items);
        rvItems.Reverse();
        list.InsertRange(beforeIndex, rvItems);
      }
      error = null;
      return true;
    }

    /// <summary>
    /// True when a and b sit next to each other in either order, counting the last and first
    /// elements as neighbours; an empty list gives false.
    /// </summary>
    internal static bool Consecutive(this List<int> list, int a, int b)
    {
      for (int i = 0; i < list.Count; i++)
      {
        if (list[i] == a && list[(i + 1) % list.Count] == b)
        {
          return true;
        }
        if (list[i] == b && list[(i + 1) % list.Count] == a)
        {
          return true;
        }
      }
      return false;
    }

    internal static void AddIfNotIncluded(this List<int> list, int a)
    {
      if (!list.Contains(a))
        list.Add(a);
    }

    #endregion

    #region ObjRef ext

    /// <summary>
    /// After sorting, equal references are adjacent. Each duplicate of the current entry is
    /// removed, and the index steps back so the same entry is compared again with its new
    /// neighbour.
    /// </summary>
    internal static void SortAndRemoveDuplicates(this List<ObjRef> list)
    {
      list.Sort(new ObjRefComparer());
      for (int i = 0; i < list.Count - 1; i++)
      {
        if (list[i].ObjectId == list[i + 1].ObjectId)
        {
          if (list[i].GeometryComponentIndex.ComponentIndexType ==
            list[i + 1].GeometryComponentIndex.ComponentIndexType)
          {
            if (list[i].GeometryComponentIndex.Index ==
              list[i + 1].GeometryComponentIndex.Index)
            {
              list.RemoveAt(i + 1);
              i--;
            }
          }
        }
      }
    }

    #endregion

    #region NgonStickEdges ext

    /// <summary>
    /// A stick edge counts as present when both its edge and its start vertex match; the same edge
    /// with the other start is a separate entry. Returns whether the item was added.
    /// </summary>
    internal static bool AddIfNotIncluded(
      this List<NgonMeshStickEdge> list, NgonMeshStickEdge item)
    {
      foreach (var iitem in list)
      {
        if (iitem.EdgeIndex == item.EdgeIndex &&
          iitem.StartTopVertexIndex == item.StartTopVertexIndex)
        {
          return false;
        }
      }
      list.Add(item);
      return true;
    }

    #endregion

    #region MeshEdgePoint ext

    /// <summary>
    /// Returns a new list ordered by distance from ptFrom, nearest first; the input list is not
    /// reordered. List.Sort is not stable, so points at equal distance may come out in either
    /// order.
    /// </summary>
    internal static List<MeshEdgePoint> SortedList(
      this List<MeshEdgePoint> meps,
      Point3d ptFrom)
    {
      var pairs = new List<KeyValuePair<double, MeshEdgePoint>>();
      for (int i = 0; i < meps.Count; i++)
      {
        var d = ptFrom.DistanceTo(meps[i].Point);
        var kvp = new KeyValuePair<double, MeshEdgePoint>(
          d, meps[i]);
        pairs.Add(kvp);
      }
      pairs.Sort(delegate(
        KeyValuePair<double, MeshEdgePoint> x,
        KeyValuePair<double, MeshEdgePoint> y)
      {
        return x.Key.CompareTo(y.Key);
      });
      var sortedList = new List<MeshEdgePoint>();
      for (int i = 0; i < pairs.Count; i++)
      {
        sortedList.Add(pairs[i].Value);
      }
      return sortedList;
    }

    #endregion

    #region RetopoSnap util

    /// <summary>
    /// Closest point on a mesh or brep within maxDistance, with the surface normal there.
    /// Mesh.ClosestPoint returns a face index, and a negative value means no point was found within
    /// range. Any other geometry type gives false with Unset outputs.
    /// </summary>
    internal static bool ClosestPoint(
      GeometryBase geometry,
      Point3d point,
      double maxDistance,
      out Point3d closestPoint,
      out Vector3d normalAtClosestPoint)
    {
      var mesh = geometry as Mesh;
      if (mesh != null)
      {
        return mesh.ClosestPoint(
          point, out closestPoint, out normalAtClosestPoint, 
          maxDistance) >= 0;
      }
      var brep = geometry as Brep;
      if (brep != null)
      {
        ComponentIndex ci;
        double s, t;
        return brep.ClosestPoint(point, out closestPoint, out ci, out s, out t,
          maxDistance, out normalAtClosestPoint);
      }
      closestPoint = Point3d.Unset;
      normalAtClosestPoint = Vector3d.Unset;
      return false;
    }

    internal static bool ClosestPoint(
      List<GeometryBase> geometries,
      Point3d point,
      out Point3d closestPoint,
      out Vector3d normalAtClosestPoint)
    {
      // The best distance so far is passed as the search limit, so each later geometry is searched
      // only within the distance already found. Returns whether any geometry produced a point.
      closestPoint = Point3d.Unset;
      normalAtClosestPoint = Vector3d.Unset;
      var closestDistance = Double.MaxValue;
      foreach (var geometry in geometries)
      {
        Point3d tCP;
        Vector3d tN;
        if (ClosestPoint(geometry, point, closestDistance, out tCP, out tN))
        {
          var dToPoint = tCP.DistanceTo(point);
          if (dToPoint < closestDistance)
          {
            closestDistance = dToPoint;
            closestPoint = tCP;
            normalAtClosestPoint = tN;
          }
        }
      }
      return closestPoint.IsValid;
    }

    /// <summary>
    /// Moves each listed topology vertex onto the closest snap target, pushed out along the
    /// target's normal by retopoOffset, and applies the same point to all of its mesh vertices. New
    /// positions are computed for all vertices before any is moved, so every lookup reads original
    /// positions. Vertices with no target found stay put, neighbourhood normals are rebuilt for the
    /// moved ones, and the method always returns true.
    /// </summary>
    internal static bool RetopoSnap(Mesh mesh, IEnumerable<int> tvis, 
      List<GeometryBase> snapTargets, double retopoOffset, 
      out string error)
    {
      var vpoints = new List<KeyValuePair<int, Point3d>>();
      foreach (var tvi in tvis)
      {
        var tvPoint = TopVertexPoint(mesh, tvi);
        Point3d closestPoint;
        Vector3d normalAtClosestPoint;

        if (ClosestPoint(snapTargets, tvPoint,
              out closestPoint, out normalAtClosestPoint))
        {
          // The snapped point is the closest point plus retopoOffset times the normal there; a
          // negative offset moves against the normal.
          var retopoCorrectedPoint = closestPoint + retopoOffset * normalAtClosestPoint;
          foreach (var vi in mesh.TopologyVertices.MeshVertexIndices(tvi))
          {
            vpoints.Add(new KeyValuePair<int, Point3d>(vi, retopoCorrectedPoint));
          }
        }
      }
      // Move the points.
      foreach (var newVpt in vpoints)
      {
        // we never want to delete or create points.
        mesh.Vertices.SetVertex(newVpt.Key, newVpt.Value);
      }
      RebuildNeighborhoodNormals(mesh, vpoints.ConvertAll(newVpt => newVpt.Key));
      error = null;
      return true;
    }
    #endregion

    #region NgonMeshEdge ext

    /// <summary>
    /// Membership is tested with NgonMeshEdge.IsSame, optionally requiring matching orientation.
    /// </summary>
    internal static bool Contains(this List<NgonMeshEdge> list,
      NgonMeshEdge item, bool bMatchOrientation)
    {
      foreach (var ngonMeshEdge in list)
      {
        if (ngonMeshEdge.IsSame(item, bMatchOrientation))
        {
          return true;
        }
      }
      return false;
    }

    #endregion

    #region Mesh topology search

    /// <summary>
    /// Angle in degrees between the first edge, taken as arriving at tvi, and the second edge
    /// leaving it: both lines start at tvi, so the first tangent is negated. Straight continuation
    /// gives 0 and folding back gives 180; edges from tvi along +X and -X give 0, and perpendicular
    /// edges give 90. The dot product is clamped to [-1, 1] so that rounding cannot make Acos
    /// return NaN.
    /// </summary>
    internal static double MeshEdgeAngleDeg(Mesh mesh, int tvi, int ei0, int ei1)
    {
      var l0 = Utilities.OrientedEdgeLine(
        mesh, ei0, tvi);
      var l1 = Utilities.OrientedEdgeLine(
        mesh, ei1, tvi);
      var t = (-l0.UnitTangent) * l1.UnitTangent;
      if (t < -1.0) t = -1.0;
      if (t > 1.0) t = 1.0;
      return Math.Acos(t) / Math.PI * 180;
    }

    /// <summary>
    /// Walks face by face around topVertex, starting in startFace across startEdge, until the
    /// current face's other edge at the vertex is endEdge. facesOut gets every face passed,
    /// including startFace; edgesOut gets the edges crossed between them, excluding startEdge and
    /// endEdge. The walk fails when a face or edge repeats, meaning it came round without meeting
    /// endEdge, or when an edge to be crossed does not have exactly one other face, as at a naked
    /// or non-manifold edge.
    /// </summary>
    internal static bool ConnectingFacesAndEdges(Mesh mesh, int topVertex,
      int startEdge, int endEdge, int startFace,
      out List<int> facesOut, out List<int> edgesOut)
    {
      // Walk around to select all faces and edges
      // from edge0 to edge1
      edgesOut = new List<int>();
      facesOut = new List<int>();

      int edge = startEdge;
      int face = startFace;

      while (true)
      {
        if (facesOut.Contains(face)) // some error
        {
          return false;
        }
        facesOut.Add(face);

        int nextEdge = Utilities.OtherConnectedEdgeIndex(
          mesh, topVertex, face, edge
          );

        if (nextEdge == endEdge)
        {
          return true;
        }

        if (edgesOut.Contains(nextEdge)) // some error
        {
          return false;
        }
        edgesOut.Add(nextEdge);

        int[] fis = Utilities.OtherConnectedFaces(mesh, nextEdge, face);
        if (fis.Length != 1) // some error
        {
          return false;
        }
        face = fis[0];
        edge = nextEdge;
      }
    }

    #endregion
  }
}
