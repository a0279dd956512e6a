// Stand-in for the CAD host's Curve: each kind evaluates itself in its own parameter; length, division,
// frames and closest points are computed numerically from that evaluation. Kernel-only work stays plain.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public abstract class Curve : GeometryBase
  {
    Interval m_domain;
    protected abstract Interval NativeDomain { get; }
    protected abstract Point3d NativePoint(double s);
    protected abstract Vector3d NativeDerivative(double s, bool below);
    // Interior parameters where the kind may break tangency (polyline vertices, full-multiplicity knots).
    protected virtual double[] NativeBreaks => new double[0];
    // Points that span the shape (vertices or samples), for planes and boxes.
    protected virtual IEnumerable<Point3d> ShapePoints => Enumerable.Range(0, 65).Select(i => NativePoint(NativeDomain.ParameterAt(i / 64.0)));
    protected void ResetDomain() { m_domain = NativeDomain; }

    public Interval Domain
    {
      get => m_domain;
      set { if (value.IsIncreasing) m_domain = value; }
    }
    public bool SetDomain(double t0, double t1) { var d = new Interval(t0, t1); Domain = d; return d.IsIncreasing; }
    protected double ToNative(double t) => NativeDomain.ParameterAt(m_domain.NormalizedParameterAt(t));
    double FromNative(double s) => m_domain.ParameterAt(NativeDomain.NormalizedParameterAt(s));
    double Scale => NativeDomain.Length / m_domain.Length;

    public Point3d PointAt(double t) => NativePoint(ToNative(t));
    public Point3d PointAtStart => PointAt(m_domain.T0);
    public Point3d PointAtEnd => PointAt(m_domain.T1);
    Vector3d Derivative(double t, bool below) => NativeDerivative(ToNative(t), below) * Scale;
    public Vector3d TangentAt(double t) { var d = Derivative(t, t >= m_domain.T1); d.Unitize(); return d; }
    public Vector3d[] DerivativeAt(double t, int derivativeCount) => DerivativeAt(t, derivativeCount, CurveEvaluationSide.Default);
    public Vector3d[] DerivativeAt(double t, int derivativeCount, CurveEvaluationSide side)
    {
      bool below = side == CurveEvaluationSide.Below || (side == CurveEvaluationSide.Default && t >= m_domain.T1);
      // Only the point and the first two derivatives are filled, so for a derivativeCount above 2
      // the further entries stay zero vectors in this stub; RhinoCommon evaluates every requested
      // derivative.
      var r = new Vector3d[derivativeCount + 1];
      r[0] = new Vector3d(PointAt(t));
      if (derivativeCount > 0) r[1] = Derivative(t, below);
      if (derivativeCount > 1) r[2] = SecondDerivative(t, below);
      return r;
    }
    Vector3d SecondDerivative(double t, bool below)
    {
      // The second derivative is a one-sided finite difference of the first, over a step of 1e-5
      // of the domain length, so it only approximates the value RhinoCommon evaluates from the
      // curve itself.
      double h = m_domain.Length * 1e-5, a = below ? t - h : t, b = below ? t : t + h;
      return (Derivative(b, below) - Derivative(a, below)) / h;
    }
    public bool FrameAt(double t, out Plane plane)
    {
      bool below = t >= m_domain.T1;
      var d1 = Derivative(t, below);
      var T = d1; T.Unitize();
      var d2 = SecondDerivative(t, below);
      var k = d2 - T * (d2 * T);
      if (k.Length <= 1e-9 * Math.Max(1, d1.SquareLength)) k.PerpendicularTo(T);
      plane = new Plane(PointAt(t), T, k);
      return plane.IsValid;
    }

    public double GetLength() => GetLength(m_domain);
    /// <summary>
    /// The tolerance is ignored in this stub, so this returns the same as GetLength(); in
    /// RhinoCommon it sets the fractional accuracy of the computed length.
    /// </summary>
    public double GetLength(double fractionalTolerance) => GetLength(m_domain);
    public double GetLength(Interval subdomain)
    {
      double a = Math.Max(subdomain.Min, m_domain.Min), b = Math.Min(subdomain.Max, m_domain.Max);
      if (b <= a) return 0;
      var cuts = new List<double> { a };
      cuts.AddRange(NativeBreaks.Select(FromNative).Where(x => x > a && x < b));
      cuts.Add(b);
      double sum = 0;
      for (int i = 0; i + 1 < cuts.Count; i++) sum += SpanLength(cuts[i], cuts[i + 1]);
      return sum;
    }
    static readonly double[] GaussX = { -0.9061798459386640, -0.5384693101056831, 0, 0.5384693101056831, 0.9061798459386640 };
    static readonly double[] GaussW = { 0.2369268850561891, 0.4786286704993665, 0.5688888888888889, 0.4786286704993665, 0.2369268850561891 };
    // Length between two parameters of one span; kinds with closed forms override it.
    protected virtual double SpanLength(double a, double b)
    {
      const int n = 16;
      double sum = 0, h = (b - a) / n;
      for (int i = 0; i < n; i++)
        for (int g = 0; g < 5; g++)
          sum += GaussW[g] * 0.5 * h * Derivative(a + h * (i + 0.5 + 0.5 * GaussX[g]), false).Length;
      return sum;
    }
    public bool LengthParameter(double segmentLength, out double t)
    {
      t = m_domain.T0;
      double total = GetLength();
      if (segmentLength < 0 || segmentLength > total + 1e-9) return false;
      double lo = m_domain.T0, hi = m_domain.T1;
      for (int i = 0; i < 60; i++)
      {
        double mid = 0.5 * (lo + hi);
        if (GetLength(new Interval(m_domain.T0, mid)) < segmentLength) lo = mid; else hi = mid;
      }
      t = 0.5 * (lo + hi);
      return true;
    }
    public bool NormalizedLengthParameter(double s, out double t) => LengthParameter(s * GetLength(), out t);
    public Point3d PointAtNormalizedLength(double length) => NormalizedLengthParameter(length, out double t) ? PointAt(t) : Point3d.Unset;
    public Point3d PointAtLength(double length) => LengthParameter(length, out double t) ? PointAt(t) : Point3d.Unset;
    public double[] DivideByCount(int segmentCount, bool includeEnds)
    {
      if (segmentCount < 1) return null;
      double total = GetLength();
      var r = new List<double>();
      // With ends included a closed curve gives one parameter per segment (its end is its start).
      int last = includeEnds && !IsClosed ? segmentCount : segmentCount - 1;
      for (int i = includeEnds ? 0 : 1; i <= last; i++)
      {
        if (i == 0) r.Add(m_domain.T0);
        else if (i == segmentCount) r.Add(m_domain.T1);
        else { LengthParameter(total * i / segmentCount, out double t); r.Add(t); }
      }
      return r.ToArray();
    }
    public double[] DivideByCount(int segmentCount, bool includeEnds, out Point3d[] points)
    {
      var t = DivideByCount(segmentCount, includeEnds);
      points = t?.Select(PointAt).ToArray();
      return t;
    }
    // Zero-twisting frames: Z along the tangent, each frame rotated minimally from the one before.
    public Plane[] GetPerpendicularFrames(IEnumerable<double> parameters)
    {
      var ts = parameters?.ToArray();
      if (ts == null || ts.Length == 0) return null;
      for (int i = 1; i < ts.Length; i++) if (ts[i] < ts[i - 1]) return null;
      FrameAt(ts[0], out Plane f0);
      var frames = new Plane[ts.Length];
      frames[0] = new Plane(f0.Origin, f0.YAxis, Vector3d.CrossProduct(f0.XAxis, f0.YAxis));
      for (int i = 1; i < ts.Length; i++)
      {
        var f = frames[i - 1];
        const int steps = 32;
        for (int k = 1; k <= steps; k++)
        {
          double t = ts[i - 1] + (ts[i] - ts[i - 1]) * k / steps;
          var T = TangentAt(t);
          f.Transform(Geometry.Transform.Rotation(f.ZAxis, T, f.Origin));
          f.Origin = PointAt(t);
        }
        frames[i] = f;
      }
      return frames;
    }
    public bool ClosestPoint(Point3d testPoint, out double t) => ClosestPoint(testPoint, out t, 0);
    public virtual bool ClosestPoint(Point3d testPoint, out double t, double maximumDistance)
    {
      var cuts = new List<double> { m_domain.T0 };
      cuts.AddRange(NativeBreaks.Select(FromNative));
      cuts.Add(m_domain.T1);
      t = m_domain.T0;
      double best = double.MaxValue;
      for (int i = 0; i + 1 < cuts.Count; i++)
        for (int k = 0; k <= 32; k++)
        {
          double s = cuts[i] + (cuts[i + 1] - cuts[i]) * k / 32, d = PointAt(s).DistanceToSquared(testPoint);
          if (d < best) { best = d; t = s; }
        }
      double h = m_domain.Length / 32;
      double lo = Math.Max(m_domain.T0, t - h), hi = Math.Min(m_domain.T1, t + h);
      for (int i = 0; i < 100; i++)
      {
        double m1 = lo + (hi - lo) / 3, m2 = hi - (hi - lo) / 3;
        if (PointAt(m1).DistanceToSquared(testPoint) < PointAt(m2).DistanceToSquared(testPoint)) hi = m2; else lo = m1;
      }
      double tr = 0.5 * (lo + hi);
      if (PointAt(tr).DistanceToSquared(testPoint) < best) t = tr;
      return maximumDistance <= 0 || PointAt(t).DistanceTo(testPoint) <= maximumDistance;
    }

    public virtual bool IsClosed => PointAtStart.DistanceTo(PointAtEnd) <= RhinoMath.ZeroTolerance;
    /// <summary>
    /// This is false unless a kind overrides it; RhinoCommon reports true for periodic curves such
    /// as periodic NURBS curves.
    /// </summary>
    public virtual bool IsPeriodic => false;
    public bool IsPlanar() => IsPlanar(RhinoMath.ZeroTolerance);
    public bool IsPlanar(double tolerance) => TryGetPlane(out _, tolerance);
    public bool TryGetPlane(out Plane plane) => TryGetPlane(out plane, RhinoMath.ZeroTolerance);
    public virtual bool TryGetPlane(out Plane plane, double tolerance)
    {
      var r = Plane.FitPlaneToPoints(ShapePoints, out plane, out double dev);
      return r != PlaneFitResult.Failure && dev <= tolerance;
    }
    public bool GetNextDiscontinuity(Continuity continuityType, double t0, double t1, out double t)
    {
      t = RhinoMath.UnsetValue;
      int c = (int)continuityType;
      bool locus = c >= 6 && c <= 10;
      if (locus) c -= 5;
      bool parametric = c == 2 || c == 3;
      if (c != 1)
        foreach (double s in NativeBreaks)
        {
          double u = FromNative(s);
          if (u <= t0 || u > t1) continue;
          if (Breaks(NativeDerivative(s, true) * Scale, NativeDerivative(s, false) * Scale, parametric)) { t = u; return true; }
        }
      if (locus && t1 >= m_domain.T1 && t0 < m_domain.T1
          && (!IsClosed || (c != 1 && Breaks(Derivative(m_domain.T1, true), Derivative(m_domain.T0, false), parametric))))
      { t = m_domain.T1; return true; }
      return false;
    }
    static bool Breaks(Vector3d a, Vector3d b, bool parametric)
    {
      if (parametric) return (a - b).Length > 1e-9 * Math.Max(1, a.Length);
      a.Unitize(); b.Unitize();
      return (a - b).Length > 1e-9;
    }
    public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(ShapePoints);
    /// <summary>
    /// This is null unless a kind overrides it; RhinoCommon returns a NURBS form of the curve.
    /// </summary>
    public virtual NurbsCurve ToNurbsCurve() => null;
    public Curve DuplicateCurve() => (Curve)Duplicate();
    /// <summary>
    /// This does nothing and answers false unless a kind overrides it, whereas RhinoCommon reverses
    /// the curve's direction.
    /// </summary>
    public virtual bool Reverse() => false;
    /// <summary>
    /// This always answers false and leaves the curve as it is; RhinoCommon removes segments
    /// shorter than the tolerance.
    /// </summary>
    public bool RemoveShortSegments(double tolerance) => false;
    public bool IsLinear() => IsLinear(RhinoMath.ZeroTolerance);
    public bool IsLinear(double tolerance)
    {
      var l = new Line(PointAtStart, PointAtEnd);
      return l.IsValid && ShapePoints.All(p => l.DistanceTo(p, true) <= tolerance);
    }
    public static Curve CreateControlPointCurve(IEnumerable<Point3d> points, int degree) => NurbsCurve.Create(false, degree, points);
    public static Curve CreateControlPointCurve(IEnumerable<Point3d> points) => CreateControlPointCurve(points, 3);
    protected T CopyDomain<T>(T c) where T : Curve { c.m_domain = m_domain; return c; }
  }
}
