// Stand-in for the node-editor host's GH_Transform: a chain of transforms; Value is their product, first applied first.
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types.Transforms;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Transform : GH_Goo<Transform>
  {
    readonly List<ITransform> m_chain = new List<ITransform>();
    bool m_cached;
    public GH_Transform() { m_value = Rhino.Geometry.Transform.Identity; m_cached = true; }
    public GH_Transform(Transform xform) { m_chain.Add(new Generic(xform)); }
    public GH_Transform(ITransform xform) { m_chain.Add(xform); }
    public GH_Transform(GH_Transform other) { m_chain.AddRange(other.m_chain.Select(t => t.Duplicate())); }
    public List<ITransform> CompoundTransforms => m_chain;
    public void ClearCaches() { m_cached = false; }
    public override Transform Value
    {
      get
      {
        if (!m_cached)
        {
          var x = Rhino.Geometry.Transform.Identity;
          foreach (var t in m_chain) x = t.ToMatrix() * x;
          m_value = x; m_cached = true;
        }
        return m_value;
      }
      set { m_chain.Clear(); m_chain.Add(new Generic(value)); m_cached = false; }
    }
    public override bool IsValid => Value.IsValid;
    public override string TypeName => "Transform";
    public override string TypeDescription => "Contains a collection of transformations";
    public override IGH_Goo Duplicate() => new GH_Transform(this);
    public override object ScriptVariable() => Value;
    public override bool CastFrom(object source)
    {
      switch (source)
      {
        case GH_Transform g: m_chain.Clear(); m_chain.AddRange(g.m_chain.Select(t => t.Duplicate())); m_cached = false; return true;
        case Transform x: Value = x; return true;
        case ITransform t: m_chain.Clear(); m_chain.Add(t); m_cached = false; return true;
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      if (typeof(Q) == typeof(Transform)) { target = (Q)(object)Value; return true; }
      if (typeof(Q) == typeof(Matrix)) { target = (Q)(object)new Matrix(Value); return true; }
      if (typeof(Q) == typeof(GH_Matrix)) { target = (Q)(object)new GH_Matrix(new Matrix(Value)); return true; }
      return false;
    }
    public override string ToString() => "Transform(" + Value.ToString().Replace("|", "; ") + ")";
  }
}
