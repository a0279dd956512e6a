// Stand-in for the CAD host's render Sun: the sun's direction for a place and time (low-precision solar position).
using System;
using Rhino.Geometry;
namespace Rhino.Render
{
  public partial class Sun
  {
    /// <summary>Unit vector from the ground towards the sun, X east, Y north, Z up; latitude and longitude (east) in degrees.</summary>
    public static Vector3d SunDirection(double latitude, double longitude, DateTime when)
    {
      if (when.Kind != DateTimeKind.Utc) when = when.ToUniversalTime();
      double d = (when - new DateTime(2000, 1, 1, 12, 0, 0, DateTimeKind.Utc)).TotalDays, rad = Math.PI / 180;
      double g = (357.529 + 0.98560028 * d) * rad;
      double lambda = (280.459 + 0.98564736 * d) * rad + (1.915 * Math.Sin(g) + 0.020 * Math.Sin(2 * g)) * rad;
      double eps = (23.439 - 0.00000036 * d) * rad;
      double ra = Math.Atan2(Math.Cos(eps) * Math.Sin(lambda), Math.Cos(lambda)), dec = Math.Asin(Math.Sin(eps) * Math.Sin(lambda));
      double h = (280.46061837 + 360.98564736629 * d + longitude) * rad - ra, phi = latitude * rad;
      var v = new Vector3d(-Math.Cos(dec) * Math.Sin(h),
        Math.Cos(phi) * Math.Sin(dec) - Math.Sin(phi) * Math.Cos(dec) * Math.Cos(h),
        Math.Sin(phi) * Math.Sin(dec) + Math.Cos(phi) * Math.Cos(dec) * Math.Cos(h));
      v.Unitize();
      return v;
    }
  }
}
