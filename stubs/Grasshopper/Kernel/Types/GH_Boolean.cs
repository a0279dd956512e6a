// Stand-in for the node-editor host's GH_Boolean.
namespace Grasshopper.Kernel.Types
{
  public class GH_Boolean : GH_Goo<bool>
  {
    public GH_Boolean() { }
    public GH_Boolean(bool value) : base(value) { }
    public override bool IsValid => true;
    public override string TypeName => "Boolean";
    public override string TypeDescription => "Contains a collection of boolean values";
    public override IGH_Goo Duplicate() => new GH_Boolean(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case bool b: m_value = b; return true;
        case int i: m_value = i != 0; return true;
        case double d: m_value = d != 0; return true;
        case string s: return bool.TryParse(s, out m_value);
      }
      return false;
    }
    public override string ToString() => m_value ? "True" : "False";
  }
}
