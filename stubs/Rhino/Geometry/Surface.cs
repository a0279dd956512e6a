// Stand-in for the CAD host's Surface: kernel geometry, no evaluation here (plain); BrepFace evaluates its planar face.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public abstract partial class Surface : GeometryBase
  {
    public virtual Interval Domain(int direction) => Interval.Unset;
    public virtual Point3d PointAt(double u, double v) => Point3d.Unset;
    public virtual Vector3d NormalAt(double u, double v) => Vector3d.Unset;
    public virtual bool FrameAt(double u, double v, out Plane frame) { frame = Plane.Unset; return false; }
  }
}
