// Stand-in for the node-editor host's GH_Mesh.
using System.Linq;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  [System.Runtime.InteropServices.Guid("bf069ce2-d328-477b-a095-9872895bcaba")] // the type id GH_TypeLib gives
  public class GH_Mesh : GH_GeometricGoo<Mesh>
  {
    public GH_Mesh() { }
    public GH_Mesh(Mesh mesh) : base(mesh) { }
    /// <summary>
    /// With no CastFrom override here, only a Mesh casts in, unlike Grasshopper, which also meshes
    /// breps.
    /// </summary>
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Mesh";
    public override string TypeDescription => "Contains a collection of polygon meshes";
    public override BoundingBox Boundingbox => m_value?.GetBoundingBox(true) ?? BoundingBox.Empty;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Mesh(m_value?.DuplicateMesh());
    public override IGH_GeometricGoo Transform(Transform xform) { var m = m_value?.DuplicateMesh(); return m != null && m.Transform(xform) ? new GH_Mesh(m) : null; }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) { var m = m_value?.DuplicateMesh(); return m != null && xmorph.Morph(m) ? new GH_Mesh(m) : null; }
    public override string ToString()
      => m_value == null ? "Null" : $"Mesh(V: {string.Join("; ", Enumerable.Range(0, m_value.Vertices.Count).Select(i => m_value.Vertices.Point3dAt(i)))} F: {m_value.Faces.Count})";
  }
}
