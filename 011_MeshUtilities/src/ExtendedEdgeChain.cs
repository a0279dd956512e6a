/*
 * Adds geometry queries to an edge chain by pairing it with its mesh and object id: vertex
 * positions, per-vertex normals, end points and a start normal. SameOrientations compares two such
 * chains using those end points and start normals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino.Geometry;

namespace MeshUtilities
{
  class ExtendedEdgeChain : EdgeChain {
    public ExtendedEdgeChain(EdgeChain chain, Mesh mesh, Guid id) : base(chain) {
      Mesh = mesh;
      Id = id;
    }
    public Mesh Mesh { get; private set; }
    public Guid Id { get; private set; }

    /// <summary>The mesh top vertices of the edge chain</summary>
    /// <returns>The mesh top vertices of the edge chain.</returns>
    public List<Point3d> Points {
      // One point per vertex: the first entry adds its start and every entry adds its end, so n
      // edges give n+1 points.
      get {
        List<Point3d> results = new List<Point3d>();
        for (int i = 0; i < this.EdgeCount; i++) {
          int sIndex = entries[i].StartVertexIndex;
          int eIndex = entries[i].EndVertexIndex;
          if (i == 0) {
            Point3d sPoint = Utilities.TopVertexPoint(Mesh, sIndex);
            results.Add(sPoint);
          }
          Point3d ePoint = Utilities.TopVertexPoint(Mesh, eIndex);
          results.Add(ePoint);
        }
        return results;
      }
    }

    public List<Vector3d> Normals {
      // Example with edge normals a and b: i=0 gives [a, a]; i=1 replaces entry 1 with unit(a+b)
      // and appends b, giving [a, unit(a+b), b]. Interior vertices thus get the normalized sum of
      // their two edges' normals, while the two ends keep their edge's normal as EdgeNormal
      // returns it.
      get {
        List<Vector3d> results = new List<Vector3d>();
        for (int i = 0; i < this.EdgeCount; i++) {
          Vector3d n = Utilities.EdgeNormal(Mesh, entries[i].EdgeIndex);
          if (i == 0) {
            results.Add(n);
          } else {
            Vector3d n1 = results[i] + n;
            n1.Unitize();
            results[i] = n1;
          }
          results.Add(n);
        }
        return results;
      }
    }

    public Point3d StartPoint {
      get {
        return Utilities.TopVertexPoint(Mesh, this.entries.First().StartVertexIndex);
      }
    }

    public Point3d EndPoint {
      get {
        return Utilities.TopVertexPoint(Mesh, this.entries.Last().EndVertexIndex);
      }
    }

    public Vector3d StartNormal {
      get {
        return Utilities.EdgeNormal(Mesh, this.entries.First().EdgeIndex);
      }
    }

    /// <summary>
    /// When the start normals point clearly apart (dot product below -0.1), the chains count as
    /// opposed if their start-to-end directions point apart. Otherwise they count as opposed if the
    /// nearest cross pairing of ends lies closer than the nearest like pairing. Returns true when
    /// the chains are not opposed.
    /// </summary>
    public bool SameOrientations(ExtendedEdgeChain other) {
      List<Vector3d>[] normLists = new List<Vector3d>[] { this.Normals, other.Normals };
      Point3d[] pointLists = new Point3d[] { this.StartPoint, this.EndPoint };
      Point3d[] otherPointLists = new Point3d[] { other.StartPoint, other.EndPoint };
      Vector3d v1 = pointLists[1] - pointLists[0];
      Vector3d v2 = otherPointLists[1] - otherPointLists[0];
      Vector3d n1 = this.StartNormal;
      Vector3d n2 = other.StartNormal;
      bool result = false;
      if (n1 * n2 < -0.1) {
        if (v1 * v2 < 0) {
          result = true;
        }
      } else {
        double straight = Math.Min(pointLists[0].DistanceTo(otherPointLists[0]), pointLists[1].DistanceTo(otherPointLists[1]));
        double against = Math.Min(pointLists[0].DistanceTo(otherPointLists[1]), pointLists[1].DistanceTo(otherPointLists[0]));
        if (against < straight) {
          result = true;
        }
      }
      return !result;
    }

    // entries are edge index, start vertex index, end vertex index

    public int VertexCount {
      get {
        return this.EdgeCount + 1;
      }
    }

    /// <summary>Gets the top vertex at the specified index</summary>
    /// <param name="index">The index.</param>
    /// <returns>The top vertex at the specified index</returns>
    public Point3d TopVertex(int index, out int tvi) {
      // Vertex 0 is the first entry's start, and vertex k is the end of entry k-1; an index at or
      // past VertexCount throws.
      if (index == 0) {
        tvi = this.entries[0].StartVertexIndex;
      } else if (index < this.VertexCount) {
        tvi = this.entries[index - 1].EndVertexIndex;
      } else {
        throw new ArgumentException("Invalid index for ExtendedEdgeChain.TopVertex");
      }
      return Utilities.TopVertexPoint(Mesh, tvi);
    }
  }
}
