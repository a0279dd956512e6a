// Stand-in for the CAD host's axis-aligned BoundingBox (real arithmetic).
using System;
using System.Collections.Generic;
namespace Rhino.Geometry
{
  [Serializable]
  public struct BoundingBox
  {
    public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; }
    public BoundingBox(double minX, double minY, double minZ, double maxX, double maxY, double maxZ) : this(new Point3d(minX, minY, minZ), new Point3d(maxX, maxY, maxZ)) { }
    public BoundingBox(IEnumerable<Point3d> points) : this(new Point3d(1, 0, 0), new Point3d(-1, 0, 0))
    {
      if (points == null) return;
      foreach (var p in points) Union(p);
    }
    public Point3d Min { get; set; }
    public Point3d Max { get; set; }
    public static BoundingBox Empty => new BoundingBox(new Point3d(1, 0, 0), new Point3d(-1, 0, 0));
    public static BoundingBox Unset => new BoundingBox(Point3d.Unset, Point3d.Unset);
    public bool IsValid => Min.IsValid && Max.IsValid && Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;
    public Point3d Center => 0.5 * (Min + Max);
    public Vector3d Diagonal => Max - Min;
    public double Volume => IsValid ? Diagonal.X * Diagonal.Y * Diagonal.Z : 0;
    public double Area { get { var d = Diagonal; return IsValid ? 2 * (d.X * d.Y + d.Y * d.Z + d.Z * d.X) : 0; } }
    public Point3d PointAt(double tx, double ty, double tz)
      => new Point3d((1 - tx) * Min.X + tx * Max.X, (1 - ty) * Min.Y + ty * Max.Y, (1 - tz) * Min.Z + tz * Max.Z);
    public Point3d[] GetCorners()
    {
      var c = new Point3d[8];
      for (int i = 0; i < 8; i++) c[i] = PointAt((i & 1) ^ ((i >> 1) & 1), (i >> 1) & 1, (i >> 2) & 1);
      return c;
    }
    public void Union(Point3d p)
    {
      if (!IsValid) { Min = p; Max = p; return; }
      Min = new Point3d(Math.Min(Min.X, p.X), Math.Min(Min.Y, p.Y), Math.Min(Min.Z, p.Z));
      Max = new Point3d(Math.Max(Max.X, p.X), Math.Max(Max.Y, p.Y), Math.Max(Max.Z, p.Z));
    }
    public void Union(BoundingBox b) { if (!b.IsValid) return; Union(b.Min); Union(b.Max); }
    public static BoundingBox Union(BoundingBox a, BoundingBox b) { a.Union(b); return a; }
    public static BoundingBox Union(BoundingBox a, Point3d p) { a.Union(p); return a; }
    public bool Contains(Point3d p) => Contains(p, false);
    public bool Contains(Point3d p, bool strict) => strict
      ? Min.X < p.X && p.X < Max.X && Min.Y < p.Y && p.Y < Max.Y && Min.Z < p.Z && p.Z < Max.Z
      : Min.X <= p.X && p.X <= Max.X && Min.Y <= p.Y && p.Y <= Max.Y && Min.Z <= p.Z && p.Z <= Max.Z;
    public Point3d ClosestPoint(Point3d p)
      => new Point3d(Math.Max(Min.X, Math.Min(Max.X, p.X)), Math.Max(Min.Y, Math.Min(Max.Y, p.Y)), Math.Max(Min.Z, Math.Min(Max.Z, p.Z)));
    public void Inflate(double amount) { Inflate(amount, amount, amount); }
    public void Inflate(double x, double y, double z) { var v = new Vector3d(x, y, z); Min -= v; Max += v; }
    public bool Transform(Transform xf)
    {
      if (!IsValid) return false;
      var b = Empty;
      foreach (var c in GetCorners()) b.Union(xf * c);
      this = b; return true;
    }
    public override string ToString() => $"{Min} - {Max}";
  }
}
