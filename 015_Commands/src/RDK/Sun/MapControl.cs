/*
 * Shows a scrollable world map with a day/night overlay and markers for a chosen location and for
 * a flashing nearest location. The map image comes from WorldMapDayNight as a System.Drawing image
 * and is copied into an Eto Bitmap through a BMP memory stream. The image size defines an
 * equirectangular mapping between pixels and latitude/longitude, which is used for scrolling,
 * clicks and markers. Dragging with either button scrolls. A primary click that moves 5 pixels or
 * less picks a new location and raises ValueChanged. Time changes rebuild the map through a short
 * timer, and a second timer animates the nearest marker.
 */
using Eto.Drawing;
using Eto.Forms;
using System;
using Rhino.Render.UI;

namespace Commands.RDK.Sun
{
  public class MapControl : Drawable
  {

    # region IMPLEMENTATION

    /// <summary>
    /// Supplies the map's width and height for coordinate conversion and scroll clamping. Painting
    /// builds its own bitmap.
    /// </summary>
    private Bitmap m_image;
    private Rhino.Render.UI.WorldMapDayNight m_world_map;
    private UITimer m_timer_map;
    private UITimer m_timer_flash;
    /// <summary>
    /// Where the primary button went down, used to tell a click from a drag.
    /// </summary>
    private PointF m_pt_clicked = new PointF(0,0);
    /// <summary>
    /// Last pointer position during a drag. Each move scrolls by the difference from it.
    /// </summary>
    private PointF m_pt_old = new PointF(0,0);
    private bool m_mouse_down;
    private int m_timer_count;
    /// <summary>
    /// Map pixel shown at the top-left corner of the view.
    /// </summary>
    private int m_scroll_x;
    private int m_scroll_y;
    private double m_longitude;
    private double m_latitude;
    private double m_nearest_longitude;
    private double m_nearest_latitude;
    /// <summary>
    /// Julian day for which a map rebuild was last scheduled. It starts at 0.
    /// </summary>
    private double m_last_ut;
    private double m_JulianDay;
    private bool m_day_night_display;

    /// <summary>
    /// Flash phases of the nearest marker: hidden, white, or blue.
    /// </summary>
    enum DrawNearestStyle { Off, White, Blue }
    private DrawNearestStyle m_draw_nearest;

    static readonly Color g_col_marker1 = Color.FromArgb(255, 64, 0, 255);
    static readonly Color g_col_marker2 = Color.FromArgb(0, 128, 255, 255);
    static readonly Color g_col_marker3 = Color.FromArgb(255, 255, 255, 255);

    public MapControl()
    {
      InitializeControls();
    }
    
    private void InitializeControls()
    {
      m_world_map = new WorldMapDayNight();
      m_world_map.MakeMapBitmap();
      // Converted through a BMP stream because the map is produced as a System.Drawing image and
      // the control draws Eto bitmaps.
      m_image = new Bitmap(ToStream(m_world_map.Map(), System.Drawing.Imaging.ImageFormat.Bmp));
      // Started by DeferredUpdateDayNight and by OnTimerMap itself, which stops it on each tick.
      m_timer_map = new UITimer { Interval = 0.01};
      m_timer_map.Elapsed += new EventHandler<EventArgs>(OnTimerMap);

      // Started by SetNearest. It runs the nearest marker through its flash phases.
      m_timer_flash = new UITimer { Interval = 0.05};
      m_timer_flash.Elapsed += new EventHandler<EventArgs>(OnTimerFlash);
    }
    public static System.IO.Stream ToStream(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat formaw)
    {
      var ms = new System.IO.MemoryStream();
      image.Save(ms, formaw);
      // Rewinds the stream so the bitmap reads from the first byte. The caller receives the
      // stream.
      ms.Position = 0;
      return ms;
    }

    protected override void OnLoadComplete(EventArgs e)
    {
      base.OnLoadComplete(e);

      m_world_map.MakeMapBitmap();
      AutoScroll();

      // Mouse handlers are attached only here, so the map ignores input until loading is complete.
      MouseUp += new EventHandler<MouseEventArgs>(OnMouseUp);
      MouseDown += new EventHandler<MouseEventArgs>(OnMouseDown);
      MouseMove += new EventHandler<MouseEventArgs>(OnMouseMove);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      AutoScroll();
    }

    # endregion

    # region PUBLIC METHODS

    /// <summary>
    /// Gets or sets the current latitude.
    /// </summary>
    public double Latitude {
      get
      {
        return m_latitude;
      }
      set
      {
        // Only a real change re-centers the view on the new location.
        if(value != m_latitude)
        {
          m_latitude = value;
          AutoScroll();
        }
      }
    }

    /// <summary>
    /// Gets or sets the current longitude.
    /// </summary>
    public double Longitude {
      get
      {
        return m_longitude;
      }
      set
      {
        if(value != m_longitude)
        {
          m_longitude = value;
          AutoScroll();
        }
      }
    }

    /// <summary>
    /// Gets or sets the current Julian day.
    /// </summary>
    public double JulianDay {
      get
      {
        return m_JulianDay;
      }
      set
      {
        // Only stores the value and triggers no rebuild; DeferredUpdateDayNight or SetTimeInfo
        // schedules that.
        if(!Utilities.Equals4DigitPrecision(value, m_JulianDay))
        {
          m_JulianDay = value;
        }
      }
    }

    public void DeferredUpdateDayNight()
    {
      double ut = m_JulianDay;
      // Changes of a minute or less (1/1440 of a day) since the last scheduled rebuild are
      // ignored. The Julian day is read here, not the time passed to SetTimeInfo.
      if(Math.Abs(m_last_ut - ut) > (1.0 / (24.0 * 60.0)))
      {
        m_last_ut = ut;
        m_timer_map.Interval = 0.05;
        m_timer_map.Start();
      }
    }

    public bool DayNightDisplay
    {
      get
      {
        return m_day_night_display;
      }
      set
      {
        if(value != m_day_night_display)
        {
          m_day_night_display = value;
          m_world_map.SetDayNightDisplay(m_day_night_display);
        }
      }
    }

    public void SetTimeInfo(DateTime dt, double timeZone, int daylight, bool daylightOn)
    {
      m_world_map.SetTimeInfo(dt, timeZone, daylight, daylightOn);
      DeferredUpdateDayNight();
    }

    public void SetNearest(double latitude, double longitude)
    {
      // The same nearest point does not restart the flash.
      if (m_nearest_latitude.Equals(latitude) && m_nearest_longitude.Equals(longitude))
        return;

      m_nearest_latitude = latitude;
      m_nearest_longitude = longitude;
      // Resets the tick count so OnTimerFlash runs a full flash cycle.
      m_timer_count = 0;
      m_timer_flash.Start();
      Invalidate();
    }

    # endregion
    
    # region IMPLEMENTATION
    
    private void AutoScroll()
    {
      Rectangle rect = RectViewport();
      int x = 0;
      int y = 0;
      LocationToMap(m_latitude, m_longitude, ref x, ref y);
      // Centers the location: on a 400-pixel-wide view, a location at map x 768 gives a scroll of
      // 568 before clamping.
      int xCenter = rect.Width / 2;
      int yCenter = rect.Height / 2;
      SetScroll(x - xCenter, y - yCenter);
      m_timer_flash.Stop();
      // Re-centering cancels any nearest-marker flash and hides that marker.
      m_draw_nearest = DrawNearestStyle.Off;
      Invalidate();
    }

    private void SetScroll(int x, int y)
    {
      Rectangle rect = RectViewport();
      // Keeps the view inside the image. Min is applied last, so a view larger than the image
      // gives a negative offset.
      m_scroll_x = Math.Min(m_image.Width - rect.Width, Math.Max(0, x));
      m_scroll_y = Math.Min(m_image.Height - rect.Height, Math.Max(0, y));
    }

    private Rectangle RectViewport()
    {
      return new Rectangle(ClientSize);
    }

    private void OnMouseDown(object sender, MouseEventArgs e)
    {

      if (MouseButtons.Primary == e.Buttons)
      {
        m_pt_clicked = m_pt_old = e.Location;
        m_mouse_down = true;
        Invalidate();
      }
      else if (MouseButtons.Alternate == e.Buttons)
      {
        // The secondary button only drags and never picks a location.
        m_pt_old = e.Location;
        m_mouse_down = true;
      }
    }

    private void OnMouseUp(object sender, MouseEventArgs e)
    {
      if (MouseButtons.Primary == e.Buttons)
      {
        m_mouse_down = false;
        // A release more than 5 pixels from the press on either axis counts as a drag and picks
        // nothing.
        if (Math.Abs(m_pt_clicked.X - e.Location.X) > 5)
          return;
        if (Math.Abs(m_pt_clicked.Y - e.Location.Y) > 5)
          return;

        var pt=e.Location;
        // View coordinates plus the scroll offset give map pixel coordinates.
        float x = pt.X + m_scroll_x;
        float y = e.Location.Y + m_scroll_y;
        MapToLocation((int)x, (int)y, ref m_latitude, ref m_longitude);
        Invalidate();
        OnValueChanged(EventArgs.Empty);
      }
      else if (MouseButtons.Alternate == e.Buttons)
      {
        m_mouse_down = false;
      }
    }

    private void OnMouseMove(object sender, MouseEventArgs e)
    {
      if (m_mouse_down)
      {
        var pt=e.Location - m_pt_old;
        // Scrolls against the pointer delta, so the map content follows the cursor.
        SetScroll((int)(m_scroll_x - pt.X), (int)(m_scroll_y - pt.Y));
        m_pt_old = e.Location;
        Invalidate();
      }
    }

    public event EventHandler<EventArgs> ValueChanged;

    protected virtual void OnValueChanged(EventArgs e)
    {
      if (ValueChanged != null)
        ValueChanged(this, e);
    }

    private void OnTimerMap(object sender,EventArgs e)
    {
      m_timer_map.Stop();
      if (m_mouse_down)
      {
        // Rebuilding is put off while a drag is in progress, by restarting the timer and trying
        // again on the next tick.
        m_timer_map.Start();
        return;
      }
      m_world_map.MakeMapBitmap();
      m_image = new Bitmap(ToStream(m_world_map.Map(), System.Drawing.Imaging.ImageFormat.Bmp));
      Invalidate();
    }

    private void OnTimerFlash(object sender, EventArgs e)
    {
      // Steps Off → White → Blue → Off, the modulus being the number of phases.
      DrawNearestStyle style = (DrawNearestStyle)(
           ((int)(m_draw_nearest) + 1) % ((int)DrawNearestStyle.Blue + 1));

      m_draw_nearest = style;
      // Ticks 0 to 8 repaint only around the nearest point. The tenth tick stops the timer and
      // leaves the marker blue.
      if (m_timer_count++ < 9)
      {
        int x = 0;
        int y = 0;
        LocationToMap(m_nearest_latitude, m_nearest_longitude, ref x, ref y);
        x -= m_scroll_x;
        y -= m_scroll_y;
        Rectangle rect = new Rectangle(x - 2, y - 2, x + 3, y + 3);
        Invalidate(rect);
      }
      else
      {
        m_timer_flash.Stop();
        m_draw_nearest = DrawNearestStyle.Blue;
        Invalidate();
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      DrawControl(e.Graphics);
    }

    private void DrawControl(Graphics g)
    {
      if(m_image==null)
      {
        return;
      }
      RectangleF rect_view = new RectangleF(ClientSize);
      RectangleF prc_source = new RectangleF(new PointF(rect_view.Left, rect_view.Top),new SizeF(rect_view.Width, rect_view.Height));
      RectangleF prc_dest = new RectangleF(new PointF(m_scroll_x, m_scroll_y),new SizeF(rect_view.Width, rect_view.Height));

      // The map bitmap is rebuilt on every paint.
      m_world_map.MakeMapBitmap();
      using (var bmp = new Bitmap(ToStream(m_world_map.Map(), System.Drawing.Imaging.ImageFormat.Bmp)))
        g.DrawImage(bmp, prc_dest, prc_source);

      if (!Enabled) return;

      int xx = 0;
      int yy = 0;

      if (m_draw_nearest != DrawNearestStyle.Off)
      {
        Color col = (DrawNearestStyle.White == m_draw_nearest) ? g_col_marker3 : g_col_marker2;
        LocationToMap(m_nearest_latitude, m_nearest_longitude, ref xx, ref yy);
        DrawLocationMarker(g, xx, yy, col);
      }

      // The chosen-location marker is hidden during the white phase, so the two markers alternate
      // while flashing.
      if (DrawNearestStyle.White != m_draw_nearest)
      {
        LocationToMap(m_latitude, m_longitude, ref xx, ref yy);
        DrawLocationMarker(g, xx, yy, g_col_marker1);
      }
    }

    private void DrawMarker(Graphics g, int mapX, int mapY, int signX, int signY,
    Color col)
    {
      Color bit = col;
      // Three 1×1 squares form an L-shaped corner 1–2 pixels from the centre, pointing along signX
      // and signY.
      g.DrawRectangle(bit, mapX + (2 * signX), mapY + (2 * signY), 1, 1);
      g.DrawRectangle(bit, mapX + (1 * signX), mapY + (2 * signY), 1, 1);
      g.DrawRectangle(bit, mapX + (2 * signX), mapY + (1 * signY), 1, 1);
    }


    private void DrawLocationMarker(Graphics g, int mapX, int mapY, Color col)
    {
      int x = mapX - m_scroll_x;
      int y = mapY - m_scroll_y;

      // Four corners around a centre dot make a small bracket-like crosshair in view coordinates.
      DrawMarker(g, x, y, +1, +1, col);
      DrawMarker(g, x, y, +1, -1, col);
      DrawMarker(g, x, y, -1, +1, col);
      DrawMarker(g, x, y, -1, -1, col);
      g.DrawRectangle(col, x, y, 1, 1);
    }

    private void LocationToMap(double latitude, double longitude,  ref int mapX, ref int mapY)
    {
      //calculate the xvalue corresponding to the longitude
      double xValue = longitude / 360.0;
      xValue *= m_image.Width;
      // Longitude scales linearly across the width, with 0 at the centre. For a 1024-pixel map,
      // 90° gives 512 + 256 = 768.
      mapX = (m_image.Width / 2) + (int)(xValue + 0.5);

      //limit it to +-90 degrees.
      if (latitude > 89.9)
        latitude = 89.9;

      if (latitude < -89.9)
        latitude = -89.9;

      double yValue = latitude / 180.0;
      yValue *= m_image.Height;
      // Image y grows downward, so north is subtracted. For a 512-pixel-high map, 45° gives 256 −
      // 128 = 128.
      mapY = (m_image.Height / 2) - (int)(yValue + 0.5);
    }

    private void MapToLocation(int mapX, int mapY, ref double latitude, ref double longitude)
    {
      //calculate the xvalue corresponding to the longitude

      double xValue = mapX - (m_image.Width / 2);
      xValue /= m_image.Width;
      longitude = xValue * 360.0;

      // Wraps longitude into −180 to 180, for example after a click beyond either half-width.
      while (longitude < -180.0)
        longitude = longitude + 360.0;
      while (longitude > 180.0)
        longitude = longitude - 360.0;

      //limit it to +-90 degrees.
      double yValue = (m_image.Height / 2) - mapY;
      yValue /= m_image.Height;
      latitude = yValue * 180.0;

      // Clamps latitude to ±90 for clicks outside the image height.
      if (latitude < -90.0)
        latitude = -90.0;
      if (latitude > 90.0)
        latitude = 90.0;
    }

    # endregion

  }
}
