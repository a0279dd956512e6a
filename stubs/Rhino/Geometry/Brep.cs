// Stand-in for the CAD host's Brep: kept as data (its bounding corners) so it can be passed around,
// transformed and printed; splitting and other kernel work answer as the host does on failure.
using System;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public partial class Brep : GeometryBase
  {
    Point3d[] m_corners = new Point3d[0];
    public static Brep CreateFromBox(Box box) => box.IsValid ? new Brep { m_corners = box.GetCorners() } : null;
    public static Brep CreateFromBox(BoundingBox box) => CreateFromBox(new Box(box));
    public override GeometryBase Duplicate() => DuplicateBrep();
    public Brep DuplicateBrep() => new Brep { m_corners = (Point3d[])m_corners.Clone() };
    public override bool IsValid => m_corners.Length > 0;
    public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(m_corners);
    public override bool Transform(Transform xform) { m_corners = m_corners.Select(p => xform * p).ToArray(); return true; }
    public bool IsSolid => m_corners.Length == 8;
    // Kernel work (brep splitting) is not available in this stand-in.
    public Brep[] Split(Brep cutter, double intersectionTolerance) => new Brep[0];
    public override string ToString() => $"Brep({string.Join(";", m_corners)})";
  }
}
