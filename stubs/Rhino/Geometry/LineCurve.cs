// Stand-in for the CAD host's LineCurve (real evaluation).
using System;
using System.Collections.Generic;
namespace Rhino.Geometry
{
  [Serializable]
  public class LineCurve : Curve
  {
    Line m_line;
    public LineCurve(Line line) { m_line = line; ResetDomain(); Domain = new Interval(0, line.Length); }
    public LineCurve(Point3d from, Point3d to) : this(new Line(from, to)) { }
    public LineCurve(Line line, double t0, double t1) : this(line) { Domain = new Interval(t0, t1); }
    public Line Line { get => m_line; set => m_line = value; }
    protected override Interval NativeDomain => new Interval(0, 1);
    protected override Point3d NativePoint(double s) => m_line.PointAt(s);
    protected override Vector3d NativeDerivative(double s, bool below) => m_line.Direction;
    protected override IEnumerable<Point3d> ShapePoints => new[] { m_line.From, m_line.To };
    protected override double SpanLength(double a, double b) => PointAt(a).DistanceTo(PointAt(b));
    public override bool IsClosed => false;
    public override bool ClosestPoint(Point3d testPoint, out double t, double maximumDistance)
    {
      t = Domain.ParameterAt(Math.Max(0, Math.Min(1, m_line.ClosestParameter(testPoint))));
      return maximumDistance <= 0 || PointAt(t).DistanceTo(testPoint) <= maximumDistance;
    }
    public override bool IsValid => m_line.IsValid;
    public override GeometryBase Duplicate() => CopyDomain(new LineCurve(m_line));
    public override bool Transform(Transform xform) => m_line.Transform(xform);
    public override bool Reverse() { m_line.Flip(); Domain = new Interval(-Domain.T1, -Domain.T0); return true; }
    public override NurbsCurve ToNurbsCurve() => CopyDomain(NurbsCurve.Create(false, 1, ShapePoints));
  }
}
