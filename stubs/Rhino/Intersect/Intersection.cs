// Stand-in for the CAD host's Intersection: plane/line cases in closed form, mesh rays by brute force.
using System;
namespace Rhino.Geometry.Intersect
{
  public static class Intersection
  {
    public static bool LineLine(Line lineA, Line lineB, out double a, out double b) => LineLine(lineA, lineB, out a, out b, 0, false);
    public static bool LineLine(Line lineA, Line lineB, out double a, out double b, double tolerance, bool finiteSegments)
    {
      Vector3d u = lineA.Direction, v = lineB.Direction, w = lineA.From - lineB.From;
      double uu = u * u, uv = u * v, vv = v * v, uw = u * w, vw = v * w, den = uu * vv - uv * uv;
      a = b = 0;
      if (uu <= 0 || vv <= 0 || den <= 1e-12 * uu * vv) return false;
      a = (uv * vw - vv * uw) / den;
      b = (uu * vw - uv * uw) / den;
      if (finiteSegments) { a = Math.Max(0, Math.Min(1, a)); b = Math.Max(0, Math.Min(1, b)); }
      return tolerance <= 0 || lineA.PointAt(a).DistanceTo(lineB.PointAt(b)) <= tolerance;
    }
    public static bool LinePlane(Line line, Plane plane, out double lineParameter)
    {
      double d = line.Direction * plane.ZAxis;
      lineParameter = 0;
      if (Math.Abs(d) < 1e-12) return false;
      lineParameter = -plane.DistanceTo(line.From) / d;
      return true;
    }
    public static bool PlanePlane(Plane planeA, Plane planeB, out Line intersectionLine)
    {
      intersectionLine = Line.Unset;
      var dir = Vector3d.CrossProduct(planeA.ZAxis, planeB.ZAxis);
      if (dir.Length < 1e-12) return false;
      var inA = Vector3d.CrossProduct(dir, planeA.ZAxis);
      if (!LinePlane(new Line(planeA.Origin, inA), planeB, out double t)) return false;
      var p = planeA.Origin + inA * t;
      dir.Unitize();
      intersectionLine = new Line(p, p + dir);
      return true;
    }
    public static bool PlanePlanePlane(Plane planeA, Plane planeB, Plane planeC, out Point3d intersectionPoint)
    {
      intersectionPoint = Point3d.Unset;
      if (!PlanePlane(planeA, planeB, out Line l) || !LinePlane(l, planeC, out double t)) return false;
      intersectionPoint = l.PointAt(t);
      return true;
    }
    // Smallest positive ray parameter over all mesh triangles (quads as two triangles); negative when missed.
    public static double MeshRay(Mesh mesh, Ray3d ray) => MeshRay(mesh, ray, out _);
    public static double MeshRay(Mesh mesh, Ray3d ray, out int[] meshFaceIndices)
    {
      double best = double.MaxValue; int face = -1;
      for (int f = 0; f < mesh.Faces.Count; f++)
      {
        var mf = mesh.Faces[f];
        Point3d a = mesh.Vertices.Point3dAt(mf.A), b = mesh.Vertices.Point3dAt(mf.B), c = mesh.Vertices.Point3dAt(mf.C), d = mesh.Vertices.Point3dAt(mf.D);
        double t = Math.Min(RayTriangle(ray, a, b, c), mf.IsQuad ? RayTriangle(ray, a, c, d) : double.MaxValue);
        if (t < best) { best = t; face = f; }
      }
      meshFaceIndices = face < 0 ? new int[0] : new[] { face };
      return face < 0 ? -1.0 : best;
    }
    static double RayTriangle(Ray3d ray, Point3d a, Point3d b, Point3d c)
    {
      Vector3d e1 = b - a, e2 = c - a, p = Vector3d.CrossProduct(ray.Direction, e2);
      double det = e1 * p;
      if (Math.Abs(det) < 1e-14) return double.MaxValue;
      var s = ray.Position - a;
      double u = (s * p) / det;
      if (u < -1e-12 || u > 1 + 1e-12) return double.MaxValue;
      var q = Vector3d.CrossProduct(s, e1);
      double v = (ray.Direction * q) / det;
      if (v < -1e-12 || u + v > 1 + 1e-12) return double.MaxValue;
      double t = (e2 * q) / det;
      return t >= 0 ? t : double.MaxValue;
    }
  }
}
