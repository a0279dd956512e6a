// Stand-in for the node-editor host's GH_Box; a box that a transform does not keep square becomes a brep.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  [System.Runtime.InteropServices.Guid("0fd03d5c-6921-42cf-b24e-e270cf54e294")] // the type id GH_TypeLib gives
  public class GH_Box : GH_GeometricGoo<Box>
  {
    public GH_Box() { }
    public GH_Box(Box box) : base(box) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Box";
    public override string TypeDescription => "Contains a collection of oriented boxes";
    public override BoundingBox Boundingbox => m_value.BoundingBox;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Box(m_value);
    public override IGH_GeometricGoo Transform(Transform xform)
    {
      var b = m_value;
      if (GH_Rectangle.IsSimilarity(xform) && b.Transform(xform))
      {
        double s = GH_Rectangle.ScaleOf(xform);
        b.X *= s; b.Y *= s; b.Z *= s;
        return new GH_Box(b);
      }
      return new GH_Brep(Brep.CreateFromBox(m_value)).Transform(xform);
    }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => null;
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Box b: m_value = b; return true;
        case BoundingBox bb: m_value = new Box(bb); return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Brep)) { target = (Q)(object)Brep.CreateFromBox(m_value); return true; }
      return base.CastTo(ref target);
    }
    public override string ToString() => $"Box(O({m_value.Plane.Origin}) X({m_value.X}) Y({m_value.Y}) Z({m_value.Z}))";
  }
}
