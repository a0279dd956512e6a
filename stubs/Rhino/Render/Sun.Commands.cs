// Stand-in for the CAD host's document sun: on/off, manual position or the position for a place and time (from the
// solar position in Sun.cs), north angle, time zone and daylight saving, skylight; the Julian day, the altitude for a
// place and local time, and the colour of the sun at an altitude. The time is kept in UTC.
using System;
using System.Drawing;
using Rhino.Geometry;
namespace Rhino.Render
{
  public partial class Sun
  {
    readonly RhinoDoc m_doc;
    DateTime m_utc = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day, 12, 0, 0, DateTimeKind.Utc);
    double m_azimuth, m_altitude;
    bool m_skylight_on;

    internal Sun(RhinoDoc doc) { m_doc = doc; }

    public bool Enabled { get; set; }
    public bool ManualControl { get; set; }
    public double North { get; set; } = 90.0;
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public double TimeZone { get; set; }
    public bool DaylightSaving { get; set; }
    public int DaylightSavingMinutes { get; set; } = 60;

    public bool SkylightOn
    {
      get { return m_skylight_on; }
      set { if (value == m_skylight_on) return; m_skylight_on = value; Skylight.OnChanged(m_doc); }
    }

    /// <summary>Hours from UTC to the local time at the sun's place.</summary>
    double LocalOffsetHours => TimeZone + (DaylightSaving ? DaylightSavingMinutes / 60.0 : 0.0);

    /// <summary>Degrees clockwise from north: the manual azimuth, or the sun's for the place and time.</summary>
    public double Azimuth
    {
      get
      {
        if (ManualControl) return m_azimuth;
        var v = SunDirection(Latitude, Longitude, m_utc);
        var a = Math.Atan2(v.X, v.Y) * 180 / Math.PI;
        return a < 0 ? a + 360 : a;
      }
    }

    /// <summary>Degrees above the horizon: the manual altitude, or the sun's for the place and time.</summary>
    public double Altitude => ManualControl ? m_altitude : Math.Asin(SunDirection(Latitude, Longitude, m_utc).Z) * 180 / Math.PI;

    public void SetPosition(double azimuthDegrees, double altitudeDegrees) { m_azimuth = azimuthDegrees; m_altitude = altitudeDegrees; }

    /// <summary>The place and the local time there.</summary>
    public void SetPosition(DateTime when, double latitudeDegrees, double longitudeDegrees)
    {
      Latitude = latitudeDegrees;
      Longitude = longitudeDegrees;
      m_utc = DateTime.SpecifyKind(when.AddHours(-LocalOffsetHours), DateTimeKind.Utc);
    }

    /// <summary>UTC, or the local time at the sun's place.</summary>
    public DateTime GetDateTime(DateTimeKind kind) { return kind == DateTimeKind.Utc ? m_utc : DateTime.SpecifyKind(m_utc.AddHours(LocalOffsetHours), DateTimeKind.Local); }

    /// <summary>The time as it stands: the host keeps the sun's time apart from this computer's time zone.</summary>
    public void SetDateTime(DateTime time, DateTimeKind kind) { m_utc = DateTime.SpecifyKind(time, DateTimeKind.Utc); }

    /// <summary>The Julian day of a local date and time of day (hours) in a time zone, with daylight-saving minutes.</summary>
    public static double JulianDay(double timezoneHours, int daylightMinutes, DateTime dateTime, double hours)
    {
      var utc = dateTime.Date.AddHours(hours - timezoneHours - daylightMinutes / 60.0);
      return (utc - new DateTime(2000, 1, 1, 12, 0, 0)).TotalDays + 2451545.0;
    }

    /// <summary>The sun's altitude in degrees at a place for a local date, time of day (hours), time zone and daylight saving.</summary>
    public static double AltitudeFromValues(double latitude, double longitude, double timezoneHours, int daylightMinutes, DateTime dateTime, double hours, bool fast)
    {
      var utc = DateTime.SpecifyKind(dateTime.Date.AddHours(hours - timezoneHours - daylightMinutes / 60.0), DateTimeKind.Utc);
      return Math.Asin(SunDirection(latitude, longitude, utc).Z) * 180 / Math.PI;
    }

    /// <summary>
    /// The sun's colour at an altitude (degrees): night blue below -6, red through the twilight to the horizon, then
    /// orange and yellow to white by 60 degrees.
    /// </summary>
    public static Color ColorFromAltitude(double altitude)
    {
      Color night = Color.FromArgb(40, 40, 90), horizon = Color.FromArgb(255, 70, 0), low = Color.FromArgb(255, 200, 60), high = Color.FromArgb(255, 255, 235);
      if (altitude <= -6) return night;
      if (altitude <= 0) return Blend(night, horizon, (altitude + 6) / 6);
      if (altitude <= 10) return Blend(horizon, low, altitude / 10);
      return Blend(low, high, Math.Min(1, (altitude - 10) / 50));
    }

    static Color Blend(Color a, Color b, double t)
    {
      return Color.FromArgb((int)Math.Round(a.R + (b.R - a.R) * t), (int)Math.Round(a.G + (b.G - a.G) * t), (int)Math.Round(a.B + (b.B - a.B) * t));
    }

    /// <summary>This computer's place: the host has no location service here, so the equator on the meridian of the computer's time zone.</summary>
    public static void Here(out double latitude, out double longitude)
    {
      latitude = 0;
      longitude = TimeZoneInfo.Local.BaseUtcOffset.TotalHours * 15;
    }
  }
}
