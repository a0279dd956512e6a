// Stand-in for the node-editor host's GH_String.
using System;
using System.Globalization;
namespace Grasshopper.Kernel.Types
{
  public class GH_String : GH_Goo<string>
  {
    public GH_String() { }
    public GH_String(string text) : base(text) { }
    public override bool IsValid => m_value != null;
    public override string TypeName => "Text";
    public override string TypeDescription => "Contains a collection of text fragments";
    public override IGH_Goo Duplicate() => new GH_String(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ToString();
      if (source == null) return false;
      m_value = source as string ?? Convert.ToString(source, CultureInfo.InvariantCulture);
      return true;
    }
    public override bool CastTo<Q>(ref Q target)
    {
      object o = null;
      if (typeof(Q) == typeof(string)) o = m_value;
      else if (typeof(Q) == typeof(double) && double.TryParse(m_value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) o = d;
      else if (typeof(Q) == typeof(int) && int.TryParse(m_value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) o = i;
      else if (typeof(Q) == typeof(bool) && bool.TryParse(m_value, out bool b)) o = b;
      if (o == null) return false;
      target = (Q)o;
      return true;
    }
    public override string ToString() => m_value ?? "Null";
  }
}
