// Stand-in for the node-editor host's GH_Interval.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Interval : GH_Goo<Interval>
  {
    public GH_Interval() { }
    public GH_Interval(Interval domain) : base(domain) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Domain";
    public override string TypeDescription => "Contains a collection of numeric domains";
    public override IGH_Goo Duplicate() => new GH_Interval(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Interval i: m_value = i; return true;
        case double d: m_value = new Interval(0, d); return true;
        case int n: m_value = new Interval(0, n); return true;
      }
      return false;
    }
  }
}
