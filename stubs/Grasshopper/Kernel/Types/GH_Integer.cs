// Stand-in for the node-editor host's GH_Integer.
using System;
using System.Globalization;
namespace Grasshopper.Kernel.Types
{
  public class GH_Integer : GH_Goo<int>
  {
    public GH_Integer() { }
    public GH_Integer(int number) : base(number) { }
    public override bool IsValid => true;
    public override string TypeName => "Integer";
    public override string TypeDescription => "Contains a collection of integer numbers";
    public override IGH_Goo Duplicate() => new GH_Integer(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case int i: m_value = i; return true;
        case double d when Rhino.RhinoMath.IsValidDouble(d): m_value = (int)Math.Round(d); return true;
        case bool b: m_value = b ? 1 : 0; return true;
        case string s: return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out m_value);
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      object o = null;
      if (typeof(Q) == typeof(int)) o = m_value;
      else if (typeof(Q) == typeof(double)) o = (double)m_value;
      else if (typeof(Q) == typeof(bool)) o = m_value != 0;
      else if (typeof(Q) == typeof(string)) o = ToString();
      else if (typeof(Q) == typeof(GH_Number)) o = new GH_Number(m_value);
      if (o == null) return false;
      target = (Q)o;
      return true;
    }
    public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
  }
}
