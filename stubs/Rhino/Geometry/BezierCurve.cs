// Stand-in for the CAD host's BezierCurve: a lofted Bezier interpolates its points at uniform parameters.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rhino.Geometry
{
  public class BezierCurve
  {
    readonly Point3d[] _cv;
    BezierCurve(Point3d[] controlPoints) { _cv = controlPoints; }
    public int Dimension => 3;
    public Point3d GetControlVertex3d(int index) => _cv[index];

    /// <summary>Solves B(i/(n-1)) = points[i] for the control points (Bernstein basis).</summary>
    public static BezierCurve CreateLoftedBezier(IEnumerable<Point3d> points)
    {
      var p = points.ToArray();
      int n = p.Length;
      if (n < 2) return null;
      var a = new Matrix(n, n);
      for (int i = 0; i < n; i++)
      {
        double t = (double)i / (n - 1);
        for (int j = 0; j < n; j++) a[i, j] = Binomial(n - 1, j) * Math.Pow(t, j) * Math.Pow(1 - t, n - 1 - j);
      }
      if (!a.Invert(1e-12)) return null;
      var cv = new Point3d[n];
      for (int j = 0; j < n; j++)
        for (int i = 0; i < n; i++) cv[j] += p[i] * a[j, i];
      return new BezierCurve(cv);
    }

    static double Binomial(int n, int k) { double r = 1; for (int i = 1; i <= k; i++) r = r * (n - k + i) / i; return r; }

    public NurbsCurve ToNurbsCurve() => NurbsCurve.Create(false, _cv.Length - 1, _cv);
  }
}
