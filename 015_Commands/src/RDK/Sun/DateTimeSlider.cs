/*
 * Provides an abstract slider that paints a colour band over a normalized value from 0 to 1, with
 * a marker, and leaves the mapping between value and DateTime, plus the label strip, to
 * subclasses. Each one-pixel column asks the subclass for the DateTime at its value, gets the sun
 * altitude for the stored location, time zone and daylight setting, and uses the resulting sun
 * colour. Pressing and dragging the mouse sets the value from the pointer x, rewrites the stored
 * DateTime and raises ValueChanged. Setting DateTime from code moves the marker without raising
 * the event.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.Display;
using System;

namespace Commands.RDK.Sun
{
  public abstract class DateTimeSlider:Drawable
  {
    # region IMPLEMENTATION

    /// <summary>
    /// Set on mouse down and cleared on mouse up. Mouse moves change the value only while it is
    /// set.
    /// </summary>
    private bool m_mouse_is_down;
    /// <summary>
    /// Marker position from 0 to 1, kept in step with m_date_time by SetValueFromPointX and by the
    /// DateTime setter.
    /// </summary>
    private float m_value;
    private DateTime m_date_time;
    private PointF m_location;
    private int m_day_light;
    private double m_time_zone;

    protected abstract void DrawDecorations(Graphics g, RectangleF rect);
    /// <summary>
    /// Writes into dt the DateTime for value t. GetColor calls it on a copy for every column, so it
    /// should depend only on t and dt.
    /// </summary>
    protected abstract void ModifyDateTimeForValue(float t, ref DateTime dt);
    protected abstract float ValueFromDateTime(DateTime dt);

    protected DateTimeSlider()
    {
      m_mouse_is_down = false;
      m_value = 0.0f;
      m_date_time = System.DateTime.Today;
      m_location = new PointF(0, 0);
      m_day_light = 0;
      m_time_zone = 0.0;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      DrawControl(e.Graphics);
    }


    protected void SetValueFromPointX(float x)
    {
      RectangleF rect = new RectangleF(ClientSize);
      float wid = rect.Width - 2;
      // One pixel is taken off each side. With a client width of 202, x = 101 gives 100 / 200 =
      // 0.5.
      m_value = (x - 1) / wid;
      m_value = Math.Min(1, Math.Max(0, m_value));
      ModifyDateTimeForValue(m_value, ref m_date_time);
      Invalidate();
      // Only pointer input raises ValueChanged, after the date has been updated and a repaint
      // requested.
      OnValueChanged(EventArgs.Empty);
    }

    public event EventHandler<EventArgs> ValueChanged;

    protected virtual void OnValueChanged(EventArgs e)
    {
      if (ValueChanged != null)
        ValueChanged(this, e);
    }

    # endregion

    # region PUBLIC METHODS

    /// <summary>
    /// Gets or sets the current slider DateTime.
    /// </summary>
    public DateTime DateTime {
      get {
        return m_date_time;
      }
      set {
        if (m_date_time != value)
        {
          m_date_time = value;
          // The marker position is recomputed from the new date through the subclass inverse, and
          // no event is raised.
          m_value = ValueFromDateTime(m_date_time);
          Invalidate();
        }
      }
    }

    public void SetLocation(PointF loc)
    {
      if(m_location != loc)
      {
        m_location = loc;
        Invalidate();
      }
    }

    public void SetTimeZone(double tz)
    {
      if(m_time_zone != tz)
      {
        m_time_zone = tz;
        Invalidate();
      }
    }

    public void SetDaylight(int dl)
    {
      if(m_day_light != dl)
      {
        m_day_light = dl;
        Invalidate();
      }
    }

    # endregion

    private Color GetColor(float t, bool gray)
    {
      DateTime dt = m_date_time;
      // Works on a copy, so painting never changes the stored date. It also clamps t, since the
      // last column passes exactly 1.
      ModifyDateTimeForValue(Math.Max(0, Math.Min(1, t)), ref dt);
      double estimated_time = Utilities.DecimalHoursFromTime(dt);
      double alt = Rhino.Render.Sun.AltitudeFromValues(m_location.X, m_location.Y,
                                          m_time_zone, m_day_light, dt, estimated_time, false);
      System.Drawing.Color col = Rhino.Render.Sun.ColorFromAltitude(alt);
      if(gray)
      {
        Color4f col4 = new Color4f(col);
        // For the disabled look the sun colour is blended halfway toward white, and its HSL
        // luminance becomes an equal-channel gray.
        col4 = col4.BlendTo(0.5f, new Color4f(1,1,1,1));
        Rhino.Display.ColorHSL colhls=new Rhino.Display.ColorHSL(col4.AsSystemColor());
        float lum = (float)colhls.L;

        return new Color(lum,lum,lum,1);
      }

      return Eto.Drawing.Color.FromArgb(col.ToArgb());
    }

    public static void DeflateRect(ref RectangleF rect, float l, float t, float r, float b)
    {
      rect.Left += l;
      rect.Top += t;
      rect.Right -= r;
      rect.Bottom -= b;
    }

    private void DrawMarker(Graphics g, float x)
    {
     
      RectangleF rect = new RectangleF(ClientSize);
      Pen pen=new Pen(Colors.Red,2);
      g.DrawLine(pen, x - 2, 0, x + 2, 0);
      g.DrawLine(pen, x - 2, 0, x - 2, rect.Bottom);
      g.DrawLine(pen, x + 2, 0, x + 2, rect.Bottom);
      g.DrawLine(pen, x - 2, rect.Bottom - 1, x + 2, rect.Bottom - 1);
    }

    private int PixelPos(float value)
    {
      RectangleF rect = new RectangleF(ClientSize);
      rect.Inflate(-1,0);
      // Inverse of SetValueFromPointX with rounding. With a client width of 202 the inner width is
      // 200, so 0.5 gives 1 + (int)(0.5 * 199 + 0.5) = 101.
      return 1 + (int)(value * (rect.Width - 1) + 0.5f);
    }

    internal void DrawControl(Graphics g)
    {
      Color col_back = BackgroundColor;
      Color col_frame = new Color(col_back.R * 0.8f, BackgroundColor.G * 0.8f, BackgroundColor.B * 0.8f,1);
      Pen pen_frame = new Pen(Enabled ? new Color(0, 0, 0, 1) : col_frame, 1);

      RectangleF rect = new RectangleF(ClientSize);

      // Leaves a 1-pixel margin at the top and reserves 12 pixels at the bottom for the label
      // strip.
      DateTimeSlider.DeflateRect(ref rect, 0, 1, 0, 12);
      g.DrawRectangle(pen_frame, rect);
     
      // Shrinks the band so the column fill stays inside the right and bottom edges of the frame.
      DateTimeSlider.DeflateRect(ref rect, 0, 0, 1, 1);

      RectangleF r = rect;

      float wid = rect.Width;

      for (int i=0;i<wid;i++)
      {
        // Spreads t so the first column gets 0 and the last gets exactly 1.
        float t = i / (wid - 1);
        r.Right = r.Left + 1;
        g.FillRectangle(GetColor(t, !Enabled), r);

        r.Left += 1;
      }

      RectangleF client = new RectangleF(ClientSize);
      // The subclass draws into the area from the bottom of the band down to the bottom of the
      // control.
      client.Top = rect.Bottom;
      DrawDecorations(g, client);

      if (Enabled) DrawMarker(g, PixelPos(m_value));
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      m_mouse_is_down = true;
      SetValueFromPointX(e.Location.X);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (m_mouse_is_down)
      {
        SetValueFromPointX(e.Location.X);
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (m_mouse_is_down)
      {
        m_mouse_is_down = false;
      }
    }

    protected void DecimalHoursToHMS(double hours, ref int hour, ref int minute, ref int second)
    {
      // Wraps the value into 0 to 24 before splitting it. For example, 25.25 becomes 1.25, which
      // gives 1:15:00. The parts are truncated, not rounded.
      while (hours >= 24)
        hours -= 24;
      while (hours < 0.0)
        hours += 24.0;

      hour = (int)hours;
      double dminute = (hours - hour) * 60.0;
      minute = (int)dminute;
      double dsecond = (dminute - minute) * 60.0;
      second = (int)dsecond;
    }
  }
}
