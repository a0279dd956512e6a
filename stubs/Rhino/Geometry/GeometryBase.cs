// Stand-in for the CAD host's GeometryBase: the transform entry points; each kind transforms its own data.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public abstract class GeometryBase : Runtime.CommonObject
  {
    public abstract GeometryBase Duplicate();
    public GeometryBase DuplicateShallow() => Duplicate();
    public virtual BoundingBox GetBoundingBox(bool accurate) => BoundingBox.Empty;
    public BoundingBox GetBoundingBox(Transform xform) { var b = GetBoundingBox(true); b.Transform(xform); return b; }
    public BoundingBox GetBoundingBox(Plane plane) => GetBoundingBox(Geometry.Transform.ChangeBasis(Plane.WorldXY, plane));
    // Kernel-only kinds (breps, surfaces) answer false, as the host does when a transform fails.
    public virtual bool Transform(Transform xform) => false;
    public bool Translate(Vector3d v) => Transform(Geometry.Transform.Translation(v));
    public bool Translate(double x, double y, double z) => Translate(new Vector3d(x, y, z));
    public bool Rotate(double angle, Vector3d axis, Point3d center) => Transform(Geometry.Transform.Rotation(angle, axis, center));
    public bool Scale(double factor) => Transform(Geometry.Transform.Scale(Point3d.Origin, factor));
    public virtual bool IsDeformable => true;
    public virtual bool MakeDeformable() => true;
    public bool HasUserData => false;
  }
}
