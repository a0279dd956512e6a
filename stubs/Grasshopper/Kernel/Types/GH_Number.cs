// Stand-in for the node-editor host's GH_Number.
using System;
using System.Globalization;
namespace Grasshopper.Kernel.Types
{
  public class GH_Number : GH_Goo<double>
  {
    public GH_Number() { }
    public GH_Number(double number) : base(number) { }
    public GH_Number(GH_Number other) : base(other.Value) { }
    public override bool IsValid => Rhino.RhinoMath.IsValidDouble(m_value);
    public override string TypeName => "Number";
    public override string TypeDescription => "Contains a collection of floating point numbers";
    public override IGH_Goo Duplicate() => new GH_Number(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case double d: m_value = d; return true;
        case float f: m_value = f; return true;
        case int i: m_value = i; return true;
        case bool b: m_value = b ? 1 : 0; return true;
        case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out m_value);
      }
      return false;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      object o = null;
      if (typeof(Q) == typeof(double)) o = m_value;
      else if (typeof(Q) == typeof(int)) o = (int)Math.Round(m_value);
      else if (typeof(Q) == typeof(bool)) o = m_value != 0;
      else if (typeof(Q) == typeof(string)) o = ToString();
      else if (typeof(Q) == typeof(GH_Integer)) o = new GH_Integer((int)Math.Round(m_value));
      else if (typeof(Q) == typeof(GH_Number)) o = Duplicate();
      if (o == null) return false;
      target = (Q)o;
      return true;
    }
    public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
  }
}
