// Stand-in for the CAD host's world map with day and night shading: the host draws it; here a blank map image
// (2 pixels a degree, longitude -180 at the left) that keeps the time it is given.
using System;
using System.Drawing;
namespace Rhino.Render.UI
{
  public class WorldMapDayNight
  {
    readonly Bitmap m_map = new Bitmap(720, 360);
    public bool DayNightDisplay { get; private set; }
    public DateTime Time { get; private set; }
    public void SetDayNightDisplay(bool on) { DayNightDisplay = on; }
    public void SetTimeInfo(DateTime dt, double timeZone, int daylight, bool daylightOn) { Time = dt; }
    public void MakeMapBitmap() { }
    public Image Map() { return m_map; }
  }
}
