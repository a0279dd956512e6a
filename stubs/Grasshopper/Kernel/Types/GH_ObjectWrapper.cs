// Stand-in for the node-editor host's GH_ObjectWrapper: any value as goo.
namespace Grasshopper.Kernel.Types
{
  public class GH_ObjectWrapper : GH_Goo<object>
  {
    public GH_ObjectWrapper() { }
    public GH_ObjectWrapper(object value) : base(value) { }
    public override bool IsValid => m_value != null;
    public override string TypeName => m_value == null ? "Null" : m_value.GetType().Name;
    public override string TypeDescription => "A wrapped value";
    public override IGH_Goo Duplicate() => new GH_ObjectWrapper(m_value);
    public override bool CastFrom(object source) { m_value = source is IGH_Goo g ? g.ScriptVariable() : source; return true; }
  }
}
