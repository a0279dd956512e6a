// Stand-in for the node-editor host's GH_Brep.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  [System.Runtime.InteropServices.Guid("33942fd0-87c1-4ebd-9483-8fb9cf00899e")] // the type id GH_TypeLib gives
  public class GH_Brep : GH_GeometricGoo<Brep>
  {
    public GH_Brep() { }
    public GH_Brep(Brep brep) : base(brep) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Brep";
    public override string TypeDescription => "Contains a collection of boundary representations";
    public override BoundingBox Boundingbox => m_value?.GetBoundingBox(true) ?? BoundingBox.Empty;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Brep(m_value?.DuplicateBrep());
    public override IGH_GeometricGoo Transform(Transform xform) { var b = m_value?.DuplicateBrep(); return b != null && b.Transform(xform) ? new GH_Brep(b) : null; }
    /// <summary>
    /// Morphing always gives null in this stub, unlike Grasshopper, which morphs a copy of the
    /// brep.
    /// </summary>
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => null;
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Brep b: m_value = b; return true;
        case Box bx: m_value = Brep.CreateFromBox(bx); return m_value != null;
      }
      return false;
    }
    public override string ToString() => m_value?.ToString() ?? "Null";
  }
}
