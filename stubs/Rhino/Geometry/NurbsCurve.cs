// Stand-in for the CAD host's NurbsCurve: non-rational B-spline with clamped knots, evaluated by de Boor.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  [Serializable]
  public class NurbsCurve : Curve
  {
    readonly List<Point3d> m_cv;
    readonly double[] m_knots; // full clamped knot vector, count = cv + degree + 1
    readonly int m_degree;
    NurbsCurve(int degree, IEnumerable<Point3d> cvs, double[] knots) { m_degree = degree; m_cv = cvs.ToList(); m_knots = knots; ResetDomain(); }
    public static NurbsCurve Create(bool periodic, int degree, IEnumerable<Point3d> points)
    {
      var cv = points?.ToList();
      // A periodic request gives null in this stub, unlike the host, which builds a periodic curve
      // from the points.
      if (periodic || cv == null || cv.Count < 2 || degree < 1) return null;
      degree = Math.Min(degree, cv.Count - 1);
      int n = cv.Count, spans = n - degree;
      var k = new double[n + degree + 1];
      for (int i = 0; i < k.Length; i++) k[i] = Math.Max(0, Math.Min(spans, i - degree));
      return new NurbsCurve(degree, cv, k);
    }
    public int Degree => m_degree;
    public int Order => m_degree + 1;
    public int SpanCount => m_knots.Distinct().Count() - 1;
    public IReadOnlyList<Point3d> ControlPoints => m_cv;
    internal void SetControlPoint(int index, Point3d point) { m_cv[index] = point; }
    protected override Interval NativeDomain => new Interval(m_knots[m_degree], m_knots[m_cv.Count]);
    int Span(double s, bool below)
    {
      int k = m_degree;
      while (k < m_cv.Count - 1 && (below ? m_knots[k + 1] < s : m_knots[k + 1] <= s)) k++;
      return k;
    }
    Point3d DeBoor(double s, bool below, int p, IList<Point3d> cv, double[] knots)
    {
      int k = m_degree;
      while (k < cv.Count - 1 && (below ? knots[k + 1] < s : knots[k + 1] <= s)) k++;
      var d = new Point3d[p + 1];
      for (int j = 0; j <= p; j++) d[j] = cv[j + k - p];
      for (int r = 1; r <= p; r++)
        for (int j = p; j >= r; j--)
        {
          int i = j + k - p;
          double den = knots[i + p - r + 1] - knots[i];
          double a = den == 0 ? 0 : (s - knots[i]) / den;
          d[j] = d[j - 1] * (1 - a) + d[j] * a;
        }
      return d[p];
    }
    protected override Point3d NativePoint(double s) => DeBoor(s, false, m_degree, m_cv, m_knots);
    protected override Vector3d NativeDerivative(double s, bool below)
    {
      // Derivative curve: degree - 1 with control points p (P[i+1]-P[i]) / (u[i+p+1]-u[i+1]).
      var q = new List<Point3d>();
      for (int i = 0; i < m_cv.Count - 1; i++)
      {
        double den = m_knots[i + m_degree + 1] - m_knots[i + 1];
        q.Add(den == 0 ? Point3d.Origin : new Point3d((m_cv[i + 1] - m_cv[i]) * (m_degree / den)));
      }
      var k = m_knots.Skip(1).Take(m_knots.Length - 2).ToArray();
      int p = m_degree - 1, span = Math.Max(p, Math.Min(q.Count - 1, Span(s, below) - 1));
      var d = new Point3d[p + 1];
      for (int j = 0; j <= p; j++) d[j] = q[j + span - p];
      for (int r = 1; r <= p; r++)
        for (int j = p; j >= r; j--)
        {
          int i = j + span - p;
          double den = k[i + p - r + 1] - k[i];
          double a = den == 0 ? 0 : (s - k[i]) / den;
          d[j] = d[j - 1] * (1 - a) + d[j] * a;
        }
      return new Vector3d(d[p]);
    }
    protected override double[] NativeBreaks
    {
      get
      {
        var dom = NativeDomain;
        return m_knots.Where(u => u > dom.T0 && u < dom.T1).GroupBy(u => u).Where(g => g.Count() >= m_degree).Select(g => g.Key).ToArray();
      }
    }
    protected override IEnumerable<Point3d> ShapePoints => m_cv;
    public override bool IsValid => m_cv.Count > m_degree && m_cv.All(p => p.IsValid);
    public override bool IsClosed => m_cv.Count > m_degree + 1 && base.IsClosed;
    public override GeometryBase Duplicate() => CopyDomain(new NurbsCurve(m_degree, m_cv, (double[])m_knots.Clone()));
    public override NurbsCurve ToNurbsCurve() => (NurbsCurve)Duplicate();
    public override bool Transform(Transform xform) { for (int i = 0; i < m_cv.Count; i++) m_cv[i] = xform * m_cv[i]; return true; }
    public bool Morph(Func<Point3d, Point3d> morph) { for (int i = 0; i < m_cv.Count; i++) m_cv[i] = morph(m_cv[i]); return true; }
  }
}
