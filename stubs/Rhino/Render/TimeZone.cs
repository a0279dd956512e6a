// Stand-in for the CAD host's time-zone table: the standard offsets from UTC in hours, named by offset. An index out of
// range gives a zone without a name or offset (NaN hours).
using System;
using System.Linq;
namespace Rhino.Render
{
  public class TimeZone
  {
    static readonly double[] g_hours = { -12, -11, -10, -9.5, -9, -8, -7, -6, -5, -4, -3.5, -3, -2, -1, 0, 1, 2, 3, 3.5, 4, 4.5, 5, 5.5, 5.75, 6, 6.5, 7, 8, 8.75, 9, 9.5, 10, 10.5, 11, 12, 12.75, 13, 14 };
    static readonly TimeZone[] g_zones = g_hours.Select(h => new TimeZone(string.Format("UTC{0}{1:00}:{2:00}", h < 0 ? "-" : "+", Math.Floor(Math.Abs(h)), Math.Abs(h) % 1 * 60), h)).ToArray();

    TimeZone(string name, double hours) { Name = name; Hours = hours; }
    public string Name { get; }
    public double Hours { get; }

    public static int TimeZones() { return g_zones.Length; }
    public static TimeZone TimeZoneAt(int index) { return index >= 0 && index < g_zones.Length ? g_zones[index] : new TimeZone("", double.NaN); }
  }
}
