// Stand-in for the node-editor host's GH_Colour.
using System.Drawing;
using System.Linq;
namespace Grasshopper.Kernel.Types
{
  public class GH_Colour : GH_Goo<Color>
  {
    public GH_Colour() { }
    public GH_Colour(Color colour) : base(colour) { }
    public override bool IsValid => true;
    public override string TypeName => "Colour";
    public override string TypeDescription => "Contains a collection of RGBA colours";
    public override IGH_Goo Duplicate() => new GH_Colour(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Color c: m_value = c; return true;
        case int i: m_value = Color.FromArgb(i); return true;
        case string s:
          var n = s.Split(',').Select(x => int.TryParse(x.Trim(), out int v) ? v : -1).ToArray();
          if (n.Length >= 3 && n.Length <= 4 && n.All(v => v >= 0 && v <= 255)) { m_value = Color.FromArgb(n.Length == 4 ? n[3] : 255, n[0], n[1], n[2]); return true; }
          m_value = Color.FromName(s.Trim());
          return m_value.IsKnownColor;
      }
      return false;
    }
    public override string ToString() => $"{m_value.R},{m_value.G},{m_value.B}" + (m_value.A < 255 ? "," + m_value.A : "");
  }
}
