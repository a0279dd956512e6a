// Stand-in for the node-editor host's GH_Rectangle; a rectangle a transform does not keep square becomes a curve.
using System;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Rectangle : GH_GeometricGoo<Rectangle3d>
  {
    public GH_Rectangle() { }
    public GH_Rectangle(Rectangle3d rectangle) : base(rectangle) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Rectangle";
    public override string TypeDescription => "Contains a collection of rectangles";
    public override BoundingBox Boundingbox => m_value.BoundingBox;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Rectangle(m_value);
    internal static double ScaleOf(Transform x) => (x * Vector3d.XAxis).Length;
    // True when the 3x3 part is a rotation times a uniform scale and there is no projection.
    internal static bool IsSimilarity(Transform x)
    {
      Vector3d a = x * Vector3d.XAxis, b = x * Vector3d.YAxis, c = x * Vector3d.ZAxis;
      double s = a.Length, tol = 1e-9 * Math.Max(1, s * s);
      return x.M30 == 0 && x.M31 == 0 && x.M32 == 0 && s > 0 && Math.Abs(b.Length - s) < 1e-9 * Math.Max(1, s) && Math.Abs(c.Length - s) < 1e-9 * Math.Max(1, s)
        && Math.Abs(a * b) < tol && Math.Abs(b * c) < tol && Math.Abs(c * a) < tol;
    }
    public override IGH_GeometricGoo Transform(Transform xform)
    {
      var r = m_value;
      if (IsSimilarity(xform) && r.Transform(xform))
      {
        double s = ScaleOf(xform);
        r.X *= s; r.Y *= s;
        return new GH_Rectangle(r);
      }
      return new GH_Curve(m_value.ToPolyline().ToPolylineCurve()).Transform(xform);
    }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Curve(m_value.ToPolyline().ToPolylineCurve()).Morph(xmorph);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      if (source is Rectangle3d r) { m_value = r; return true; }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Curve)) { target = (Q)(object)m_value.ToPolyline().ToPolylineCurve(); return true; }
      return base.CastTo(ref target);
    }
    public override string ToString() => $"Rectangle(O({m_value.Plane.Origin}) X({m_value.X}) Y({m_value.Y}))";
  }
}
