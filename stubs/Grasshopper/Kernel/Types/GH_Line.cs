// Stand-in for the node-editor host's GH_Line.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Line : GH_GeometricGoo<Line>
  {
    public GH_Line() { }
    public GH_Line(Line line) : base(line) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Line";
    public override string TypeDescription => "Contains a collection of line segments";
    public override BoundingBox Boundingbox => m_value.BoundingBox;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Line(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) { var l = m_value; l.Transform(xform); return new GH_Line(l); }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Curve(new LineCurve(m_value)).Morph(xmorph);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Line l: m_value = l; return true;
        case LineCurve lc: m_value = lc.Line; return true;
        case Curve c when c.IsLinear(): m_value = new Line(c.PointAtStart, c.PointAtEnd); return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Curve) || typeof(Q) == typeof(LineCurve)) { target = (Q)(object)new LineCurve(m_value); return true; }
      if (typeof(Q) == typeof(GH_Curve)) { target = (Q)(object)new GH_Curve(new LineCurve(m_value)); return true; }
      return base.CastTo(ref target);
    }
    public override string ToString() => $"Line({m_value.From}; {m_value.To})";
  }
}
