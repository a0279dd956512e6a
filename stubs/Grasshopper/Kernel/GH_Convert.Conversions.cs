// Stand-in for the node-editor host's GH_Convert conversions: primary is the type itself, secondary goes through
// the goo casts (lines, arcs and rectangles to curves, boxes to breps, text to numbers).
using System.Globalization;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public static partial class GH_Convert
  {
    static bool Convert<TGoo, T>(object data, ref T target, GH_Conversion type) where TGoo : GH_Goo<T>, new() where T : class
    {
      var plain = data is IGH_Goo g ? g.ScriptVariable() : data;
      if ((type & GH_Conversion.Primary) != 0 && plain is T t) { target = t; return true; }
      var goo = new TGoo();
      if ((type & GH_Conversion.Secondary) == 0 || plain == null || !goo.CastFrom(plain)) return false;
      target = goo.Value;
      return true;
    }
    public static bool ToCurve(object data, ref Curve target, GH_Conversion type) => Convert<GH_Curve, Curve>(data, ref target, type);
    public static bool ToCurve_Primary(object data, ref Curve target) => ToCurve(data, ref target, GH_Conversion.Primary);
    public static bool ToCurve_Secondary(object data, ref Curve target) => ToCurve(data, ref target, GH_Conversion.Secondary);
    public static bool ToBrep(object data, ref Brep target, GH_Conversion type) => Convert<GH_Brep, Brep>(data, ref target, type);
    public static bool ToBrep_Primary(object data, ref Brep target) => ToBrep(data, ref target, GH_Conversion.Primary);
    public static bool ToBrep_Secondary(object data, ref Brep target) => ToBrep(data, ref target, GH_Conversion.Secondary);
    public static bool ToMesh(object data, ref Mesh target, GH_Conversion type) => Convert<GH_Mesh, Mesh>(data, ref target, type);
    public static bool ToMesh_Primary(object data, ref Mesh target) => ToMesh(data, ref target, GH_Conversion.Primary);
    public static bool ToMesh_Secondary(object data, ref Mesh target) => ToMesh(data, ref target, GH_Conversion.Secondary);
    public static bool ToString_Primary(object data, ref string target)
    {
      var plain = data is IGH_Goo g ? g.ScriptVariable() : data;
      if (!(plain is string s)) return false;
      target = s;
      return true;
    }
    public static bool ToInt32(object data, out int target, GH_Conversion type)
    {
      target = 0;
      var plain = data is IGH_Goo g ? g.ScriptVariable() : data;
      if ((type & GH_Conversion.Primary) != 0 && plain is int i) { target = i; return true; }
      if ((type & GH_Conversion.Secondary) == 0) return false;
      if (plain is double d && !double.IsNaN(d) && !double.IsInfinity(d)) { target = (int)System.Math.Round(d); return true; }
      if (plain is bool b) { target = b ? 1 : 0; return true; }
      return plain is string s && int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out target);
    }
  }
}
