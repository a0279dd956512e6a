// Stand-in for the CAD host's ArcCurve (real evaluation; parameter = angle in radians).
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public class ArcCurve : Curve
  {
    Arc m_arc;
    public ArcCurve(Arc arc) { m_arc = arc; ResetDomain(); }
    public ArcCurve(Circle circle) : this(new Arc(circle, 2 * Math.PI)) { }
    public ArcCurve(Arc arc, double t0, double t1) : this(arc) { Domain = new Interval(t0, t1); }
    public Arc Arc => m_arc;
    public double Radius => m_arc.Radius;
    public double AngleRadians => m_arc.Angle;
    public bool IsCompleteCircle => m_arc.IsCircle;
    protected override Interval NativeDomain => m_arc.AngleDomain;
    protected override Point3d NativePoint(double s) => m_arc.PointAt(s);
    protected override Vector3d NativeDerivative(double s, bool below) => m_arc.TangentAt(s) * m_arc.Radius;
    protected override double SpanLength(double a, double b) => Math.Abs(ToNative(b) - ToNative(a)) * m_arc.Radius;
    public override bool IsClosed => m_arc.IsCircle;
    public override bool IsPeriodic => m_arc.IsCircle;
    public override bool IsValid => m_arc.IsValid;
    public override bool TryGetPlane(out Plane plane, double tolerance) { plane = m_arc.Plane; return m_arc.IsValid; }
    public override GeometryBase Duplicate() => CopyDomain(new ArcCurve(m_arc));
    public override bool Transform(Transform xform) => m_arc.Transform(xform);
  }
}
