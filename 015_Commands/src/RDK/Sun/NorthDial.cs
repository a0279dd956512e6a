/*
 * Implements a circular Eto control where the user sets an angle by pressing inside a dial and
 * dragging. Mouse down inside the circle starts a drag, and each move turns the pointer position
 * into an angle through atan2. SetAngleIntern stores that angle in [0,360), raises AngleChanged
 * and repaints. The stored m_angle is an internal value that the public Angle property maps as 90
 * minus the angle. Painting draws compass ticks, the x and y axes in Rhino's grid axis colors, and
 * an arrow toward the current angle.
 */
using System;
using System.ComponentModel;
using Eto.Drawing;

namespace Commands.RDK.Sun
{
  public class NorthDial : Eto.Forms.Drawable
  {
    /// <summary>
    /// Pointer position at the last accepted press; moves that report exactly this point leave the
    /// angle alone.
    /// </summary>
    PointF m_pt_clicked;
    bool   m_mouse_is_down;
    /// <summary>
    /// Internal angle in degrees, kept in [0,360) by SetAngleIntern.
    /// </summary>
    float  m_angle;

    public NorthDial ()
    {
      m_mouse_is_down = false;
      m_angle = 0;
    }

    public override bool Enabled
    {
      set
      {
        // Repaint is needed because a disabled dial is drawn gray and without labels or arrow.
        if (Enabled == value) return;
        base.Enabled = value;
        Invalidate();
      }
    }
    [DefaultValue(0f)]
    public float Angle
    {
      // m_angle is in [0,360), so 90 - m_angle lies in (-270,90] and Unwind brings it into
      // [0,360): m_angle 0 gives 90, m_angle 180 gives Unwind(-90) = 270.
      get { return Unwind(90 - m_angle); }
      // Example: value 450 gives Unwind(-360) = 0, so m_angle becomes 0.
      set { SetAngleIntern(Unwind(90 - value)); }
    }

    void SetAngleIntern (float angle)
    {
      // Both loops normalize any input into [0,360), e.g. -30 becomes 330 and 725 becomes 5.
      while (angle < 0)
        angle += 360;

      while (angle >= 360)
        angle -= 360;

      // The event and repaint happen only on a real change, so repeated drags to the same spot
      // raise nothing.
      if (!m_angle.Equals(angle))
      {
        m_angle = angle;
        OnAngleChanged(EventArgs.Empty);
        Invalidate();
      }
    }

    void UpdateAngle (PointF point)
    {
      PointF center = DialRect().Center;
      SizeF pt = new SizeF(point - center);
      // Height is negated because screen y grows downward, giving a counterclockwise angle from
      // +x.
      float angle = (float)RadiansToDegrees(Math.Atan2(-pt.Height, pt.Width));
      // With Direction -1 and Rotation 90, a pointer straight above center (90) stores 0, and a
      // pointer to the right (0) stores 90.
      SetAngleIntern(angle * Direction + Rotation);
    }

    public event EventHandler<EventArgs> AngleChanged;
    protected virtual void OnAngleChanged (EventArgs e)
    {
      if (AngleChanged != null)
        AngleChanged(this, e);
    }

    /// <summary>
    /// Both values are used by UpdateAngle and DrawDial, so an override changes input and drawing
    /// together.
    /// </summary>
    public virtual float Rotation { get { return 90; } }
    public virtual float Direction { get { return -1; } }

    protected override void OnPaint (Eto.Forms.PaintEventArgs e)
    {
      base.OnPaint(e);
      DrawDial(e.Graphics);
    }

    internal void DrawDial (Eto.Drawing.Graphics g)
    {
      Eto.Drawing.Font font = new Eto.Drawing.Font("Tahoma", 13 * g.PointsPerPixel);
      Eto.Drawing.Color clr = Enabled ? Eto.Drawing.Colors.Black : Eto.Drawing.Colors.Gray;
      Eto.Drawing.SizeF sz_x = g.MeasureString(font, "x");
      Eto.Drawing.SizeF sz_y = g.MeasureString(font, "y");
      int dimm = Enabled ? 0 : 80;
      Eto.Drawing.Color clr_compass = new Eto.Drawing.Color(dimm/255f, dimm/255f, dimm/255f);

      // The label sizes are removed so the "x" label fits at the right and the "y" label fits
      // above.
      var rect = new RectangleF(ClientSize);
      rect.Width  -= sz_x.Width  + 2;
      rect.Height -= sz_y.Height + 2;

      // These two checks make the rect square using the smaller side.
      if (rect.Height > rect.Width)  rect.Height = rect.Width;
      if (rect.Width  > rect.Height) rect.Width  = rect.Height;

      rect.Location = new PointF((ClientSize.Width - rect.Width) / 2, (ClientSize.Height - rect.Height) / 2);

      var outer = rect;
      outer.Inflate(0.5f, 0.5f);
      outer.Offset(0.5f, 0.5f);

      var pen = new Eto.Drawing.Pen(clr_compass, 1);
      g.DrawEllipse(pen, rect);

      // Tick length is one eighth of the diameter.
      float line = rect.Size.Width / 8;

      g.DrawLine(clr_compass, rect.Center.X - line, rect.Center.Y,        rect.Center.X + line, rect.Center.Y);
      g.DrawLine(clr_compass, rect.Center.X,        rect.Center.Y - line, rect.Center.X,        rect.Center.Y + line);

      g.DrawLine(clr_compass, rect.Left,   rect.Center.Y, rect.Left  + line, rect.Center.Y);
      g.DrawLine(clr_compass, rect.Right,  rect.Center.Y, rect.Right - line, rect.Center.Y);
      g.DrawLine(clr_compass, rect.Center.X,        rect.Top, rect.Center.X,  rect.Top    + line);
      g.DrawLine(clr_compass, rect.Center.X,        rect.Bottom, rect.Center.X, rect.Bottom - line);

      if (!Enabled)
        return;

      g.DrawText(font, clr, rect.Right + 2, rect.Center.Y - sz_x.Height/2, "x");
      g.DrawText(font, clr, rect.Center.X - sz_y.Width/2, rect.Top - sz_y.Height, "y");

      var col_xline = Rhino.ApplicationSettings.AppearanceSettings.GridXAxisLineColor;
      var clr_xline = new Eto.Drawing.Pen(Eto.Drawing.Color.FromRgb(col_xline.ToArgb()), 3f);
      g.DrawLine(clr_xline, rect.Center.X, rect.Center.Y, rect.Right, rect.Center.Y);

      var col_yline = Rhino.ApplicationSettings.AppearanceSettings.GridYAxisLineColor;
      var clr_yline = new Eto.Drawing.Pen(Eto.Drawing.Color.FromRgb(col_yline.ToArgb()), 3f);
      g.DrawLine(clr_yline, rect.Center.X, rect.Center.Y, rect.Center.X, rect.Top);

      float radius = rect.Width / 2;
      // Reverses the UpdateAngle mapping: m_angle 0 gives (0-90)*-1 = 90 degrees, so the arrow
      // points up.
      var angle = DegreesToRadians((m_angle-Rotation)*Direction);

      var pt = rect.Center + new SizeF((float)(Math.Cos(angle) * radius), -(float)(Math.Sin(angle) * radius));
      g.DrawLine(clr_compass, rect.Center.X, rect.Center.Y, pt.X, pt.Y);

      var ang       = (float)(      Math.Cos(angle) * radius);
      var opp       = (float)(-1 *  Math.Sin(angle) * radius);
      var x         = rect.Center.X + ang;
      var y         = rect.Center.Y + opp;
      var clr_arrow = Eto.Drawing.Colors.Black;
      var pen_b     = new Eto.Drawing.Pen(clr_arrow, 2.0f);
      var pen_b2    = new Eto.Drawing.Pen(clr_arrow, 2.0f);

      // Arrowhead barbs are scaled copies of the center-to-tip vector, rotated and drawn back from
      // the tip. suma goes from -0.4 to +0.4 rad and sumb from -0.15 to +0.15, so each pair is
      // symmetric around the straight line drawn from sump.
      var suma = new PointF(ang, opp);
      suma *= 0.28f;
      suma.Rotate((float)RadiansToDegrees(-0.4f));
      g.DrawLine(pen_b, x, y, x - suma.X, y - suma.Y);

      var sumb = new PointF(ang, opp);
      sumb *= 0.25f;
      sumb.Rotate((float)RadiansToDegrees(-0.15));
      g.DrawLine(pen_b, x, y, x - sumb.X, y - sumb.Y);

      var sump = new PointF(ang, opp);
      sump *= 0.192f;
      g.DrawLine(pen_b2, x, y, x - sump.X, y - sump.Y);

      sumb.Rotate((float)RadiansToDegrees(0.30));
      g.DrawLine(pen_b, x, y, x - sumb.X, y - sumb.Y);

      suma.Rotate((float)RadiansToDegrees(0.8));
      g.DrawLine(pen_b, x, y, x - suma.X, y - suma.Y);
    }

    /// <summary>
    /// Same center as the drawn dial but without the label margin; UpdateAngle uses only this
    /// center.
    /// </summary>
    RectangleF DialRect ()
    {
      var rect = new RectangleF(ClientSize);
      if (rect.Height > rect.Width)  rect.Height = rect.Width;
      if (rect.Width  > rect.Height) rect.Width  = rect.Height;
      rect.Location = new PointF((ClientSize.Width - rect.Width) / 2, (ClientSize.Height - rect.Height) / 2);
      return rect;
    }

    bool HitTestDial (PointF point)
    {
      if (!Enabled)
        return false;
      var rect = DialRect();
      SizeF dif = new SizeF(point - rect.Center);
      float radius = rect.Width / 2;
      // Squared distances avoid a square root; points exactly on the rim do not count.
      return dif.Width * dif.Width + dif.Height * dif.Height < radius * radius;
    }

    protected override void OnMouseMove (Eto.Forms.MouseEventArgs e)
    {
      if (m_mouse_is_down)
      {
        if (m_pt_clicked != e.Location)
          UpdateAngle(e.Location);
      }
    }

    protected override void OnMouseDown (Eto.Forms.MouseEventArgs e)
    {
      // Presses outside the circle or on a disabled dial start no drag.
      if (HitTestDial(e.Location))
      {
        m_pt_clicked    = e.Location;
        m_mouse_is_down = true;
        UpdateAngle(e.Location);
      }
    }

    protected override void OnMouseUp (Eto.Forms.MouseEventArgs e)
    {
      if (m_mouse_is_down)
      {
        m_mouse_is_down = false;
      }
    }

    static double DegreesToRadians (double deg)
    {
      return deg * Math.PI / 180;
    }

    static double RadiansToDegrees (double rad)
    {
      return rad / Math.PI * 180;
    }

    /// <summary>
    /// Only negative values are raised; values of 360 or more are returned unchanged.
    /// </summary>
    static float Unwind (float f)
    {
      while (f < 0)
        f += 360;

      return f;
    }
  }
}
