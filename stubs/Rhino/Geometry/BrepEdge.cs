// Stand-in for the CAD host's brep edge (topology is kernel data; stand-in breps hold none).
using System.Collections.Generic;
namespace Rhino.Geometry
{
  public class BrepEdge : Curve
  {
    readonly Line m_line;
    internal BrepEdge(Line line) { m_line = line; ResetDomain(); }
    public BrepVertex StartVertex => null;
    public BrepVertex EndVertex => null;
    public int[] TrimIndices() => new int[0];
    protected override Interval NativeDomain => new Interval(0, 1);
    protected override Point3d NativePoint(double s) => m_line.PointAt(s);
    protected override Vector3d NativeDerivative(double s, bool below) => m_line.Direction;
    protected override IEnumerable<Point3d> ShapePoints => new[] { m_line.From, m_line.To };
    public override GeometryBase Duplicate() => new BrepEdge(m_line);
  }
}
