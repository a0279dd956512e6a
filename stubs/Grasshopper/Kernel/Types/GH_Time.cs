// Stand-in for the node-editor host's GH_Time: a date and time ("2024-06-21T12:00:00Z" is read as UTC).
using System;
using System.Globalization;
namespace Grasshopper.Kernel.Types
{
  public class GH_Time : GH_Goo<DateTime>
  {
    public GH_Time() { }
    public GH_Time(DateTime time) : base(time) { }
    public override bool IsValid => true;
    public override string TypeName => "Time";
    public override string TypeDescription => "Contains a collection of times and dates";
    public override IGH_Goo Duplicate() => new GH_Time(m_value);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g) source = g.ScriptVariable();
      if (source is DateTime d) { m_value = d; return true; }
      return source is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out m_value);
    }
    public override string ToString() => m_value.ToString("o", CultureInfo.InvariantCulture);
  }
}
