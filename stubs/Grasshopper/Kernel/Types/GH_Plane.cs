// Stand-in for the node-editor host's GH_Plane.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Plane : GH_GeometricGoo<Plane>
  {
    public GH_Plane() { m_value = Plane.WorldXY; }
    public GH_Plane(Plane plane) : base(plane) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Plane";
    public override string TypeDescription => "Contains a collection of construction planes";
    public override BoundingBox Boundingbox => new BoundingBox(m_value.Origin, m_value.Origin);
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Plane(m_value);
    public override IGH_GeometricGoo Transform(Transform xform) { var p = m_value; p.Transform(xform); return new GH_Plane(p); }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph)
    {
      Point3d o = xmorph.MorphPoint(m_value.Origin), x = xmorph.MorphPoint(m_value.Origin + m_value.XAxis), y = xmorph.MorphPoint(m_value.Origin + m_value.YAxis);
      return new GH_Plane(new Plane(o, x - o, y - o));
    }
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Plane p: m_value = p; return true;
        case Point3d pt: m_value = Plane.WorldXY; m_value.Origin = pt; return true;
        case Rectangle3d r: m_value = r.Plane; return true;
        case Box b: m_value = b.Plane; return true;
        case Circle c: m_value = c.Plane; return true;
        case Arc a: m_value = a.Plane; return true;
      }
      return false;
    }
    public override string ToString() => $"O({m_value.Origin}) X({m_value.XAxis}) Y({m_value.YAxis}) Z({m_value.ZAxis})";
  }
}
