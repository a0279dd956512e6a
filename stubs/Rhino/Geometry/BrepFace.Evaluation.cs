// Stand-in for the CAD host's BrepFace evaluation: a face is the planar parallelogram on its corners 0, 1 and 3 (box
// faces and their affine images are), u running along the edge 0-1 and v along 0-3, each over its length.
using System;
using System.Linq;
namespace Rhino.Geometry
{
  public partial class BrepFace
  {
    Vector3d EdgeU => m_corners[1] - m_corners[0];
    Vector3d EdgeV => m_corners[3] - m_corners[0];
    public override Point3d PointAt(double u, double v) => m_corners[0] + EdgeU * (u / EdgeU.Length) + EdgeV * (v / EdgeV.Length);
    public override Vector3d NormalAt(double u, double v) { var n = Vector3d.CrossProduct(EdgeU, EdgeV); n.Unitize(); return n; }
    public override bool FrameAt(double u, double v, out Plane frame) { frame = new Plane(PointAt(u, v), EdgeU, EdgeV); return frame.IsValid; }
    /// <summary>The nearest point of the face: the foot on its plane when inside, else the nearest point of its edges.</summary>
    public override bool ClosestPoint(Point3d testPoint, out double u, out double v)
    {
      Vector3d a = EdgeU, b = EdgeV, w = testPoint - m_corners[0];
      double aa = a * a, bb = b * b, ab = a * b, det = aa * bb - ab * ab;
      double s = (w * a * bb - w * b * ab) / det, t = (w * b * aa - w * a * ab) / det;
      if (s < 0 || s > 1 || t < 0 || t > 1)
      {
        double Clamp(double x) => Math.Max(0, Math.Min(1, x));
        var edges = new[] { Tuple.Create(Clamp(w * a / aa), 0.0), Tuple.Create(Clamp((w - b) * a / aa), 1.0), Tuple.Create(0.0, Clamp(w * b / bb)), Tuple.Create(1.0, Clamp((w - a) * b / bb)) };
        var best = edges.OrderBy(e => (w - a * e.Item1 - b * e.Item2).Length).First();
        s = best.Item1; t = best.Item2;
      }
      u = s * a.Length; v = t * b.Length;
      return true;
    }
  }
}
