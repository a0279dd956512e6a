/*
 * Draws a half-circle altitude dial and lets the user drag its indicator to pick an angle from -90
 * to +90 degrees. A press inside the right half of the dial starts a drag. UpdateAngle turns each
 * pointer position into degrees and passes it to SetAngleIntern, which clamps it, raises
 * AngleChanged only on a real change and invalidates so OnPaint redraws through DrawDial. DrawDial
 * maps the stored angle back to a point by reversing UpdateAngle's Direction and Rotation step,
 * and colors the orb at the tip from Rhino's sun color for that altitude.
 */
using Eto.Forms;
using Eto.Drawing;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Eto.Forms.Drawable based Altitude dial control.
  /// </summary>
  public class AltitudeDial : Drawable
  {
    private float m_angle; // Clamped to { -90, 90 }.
    #region events
    public event System.EventHandler<System.EventArgs> AngleChanged;
    protected virtual void OnAngleChanged(System.EventArgs e) { if (AngleChanged != null) AngleChanged(this, e); }
    #endregion events

    /// <summary>Constructor for the AltitudeDial.</summary>
    public AltitudeDial()
    {
      m_mouse_is_down = false;
      m_angle = 0;
    }

    /// <summary>
    /// A change of Enabled repaints at once, because DrawDial grays the axes and hides the labels
    /// and indicator when disabled. Setting the same value again does nothing.
    /// </summary>
    public override bool Enabled
    {
      set
      {
        if (base.Enabled == value) return;
        base.Enabled = value;
        Invalidate();
      }
    }

    /// <summary>
    ///  The altitude angle of the Dial.  This value is clamped to a range of { -90, 90 }.
    /// </summary>
    [System.ComponentModel.DefaultValue(0f)]
    public float Angle
    {
      get { return m_angle; }
      set { SetAngleIntern(value); }
    }

    /// <summary>
    /// Clamps to [-90, 90], so 120 becomes 90. The equality check stops AngleChanged from firing
    /// again while a drag stays past an end, for example on repeated moves above the top.
    /// </summary>
    private void SetAngleIntern(float angle)
    {
      if (angle < -90.0)
        angle = -90F;
      if (angle > 90.0)
        angle = 90F;
      if (m_angle.Equals(angle))
        return;
      m_angle = angle;
      OnAngleChanged(System.EventArgs.Empty);
      Invalidate();
    }

    /// <summary>
    /// Screen Y grows downward, so the vertical offset is negated before Atan2 to get a math angle
    /// where up is positive. A point 30 right of and 30 above the center gives 45.
    /// </summary>
    private void UpdateAngle(PointF point)
    {
      PointF center = DialRect().Center;
      SizeF pointperp = new SizeF((point - center));
      float angle1 = (float)RadiansToDegrees(System.Math.Atan2(-pointperp.Height, pointperp.Width));

      // Special cases of angles near principal quadrant axes.
      if (point.X < center.X)
      {
        // Left of the center Atan2 would go beyond ±90, so the angle snaps to an end. Above the
        // center gives 90; on or below the center gives -90.
        if (point.Y < center.Y)
        {
          angle1 = 90f;
        }
        else 
        {
          angle1 = -90f;
        }
      }

      // With the base Direction 1 and Rotation 0 the angle passes through unchanged. DrawDial
      // reverses this step with (angle - Rotation) * Direction, so overrides must keep the two
      // consistent.
      var angle = (angle1 * Direction) + Rotation;

      SetAngleIntern(angle);
    }

    /// <summary>
    /// The rotation in degrees. This value is added to <see cref="Angle"/> for display.
    /// </summary>
    public virtual float Rotation
    {
      get { return 0f; }
    }
    /// <summary>
    /// The direction of increasing altitude.
    /// </summary>
    public virtual float Direction
    {
      get { return 1f; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      DrawDial(e.Graphics);
    }

    // Calculate the color based on the altitude.
    Rhino.Display.Color4f SunColor()
    {
      return new Rhino.Display.Color4f(Rhino.Render.Sun.ColorFromAltitude(m_angle));
    }

    internal void DrawDial(Graphics g)
    {
      var font = new Font("Tahoma", 13 * g.PointsPerPixel);
      var fc = this.Enabled ? Colors.Black : Colors.Gray;
      var hs = g.MeasureString(font, "+90°");
      var ws = g.MeasureString(font, "0°");
      var vs = g.MeasureString(font, "-90°");
      int graydial = this.Enabled ? 0 : 80;
      var axisColor = new Eto.Drawing.Color(graydial, graydial, graydial, 1f);

      RectangleF bounds = new RectangleF(base.ClientSize);

      // Room is taken off for twice the width of the "0°" label and for the heights of the "+90°"
      // and "-90°" labels. The box is then cut to a square on its shorter side and centered.
      bounds.Width -= ws.Width * 2 + 2f;
      bounds.Height -= hs.Height + vs.Height + 2f;

      if (bounds.Height > bounds.Width)
        bounds.Height = bounds.Width;
      if (bounds.Width > bounds.Height)
        bounds.Width = bounds.Height;

      bounds.Location = new PointF((ClientSize.Width - bounds.Width) / 2F, (ClientSize.Height - bounds.Height) / 2F);

      RectangleF rect = bounds;
      rect.Inflate(.5f, .5f);
      rect.Offset(.5f, .5f);

      // Boundary
      Pen pen = new Pen(axisColor, 1.0f);
      // Starting at 90 and sweeping -180 draws the right-hand half, the same half that HitTestDial
      // accepts.
      g.DrawArc(pen, bounds, 90, -180);

      // Decorations: crosshair, also at compass points
      var cr = ((bounds.Size.Width) / 8f);
      // cr is an eighth of the dial width. It sets the half-length of the center cross and the
      // length of the ticks drawn inward from the right, top and bottom edges.
      g.DrawLine(axisColor, bounds.Center.X - cr, bounds.Center.Y, bounds.Center.X + cr, bounds.Center.Y);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Center.Y - cr, bounds.Center.X, bounds.Center.Y + cr);
      g.DrawLine(axisColor, bounds.Right, bounds.Center.Y, bounds.Right - cr, bounds.Center.Y);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Top, bounds.Center.X, bounds.Top + cr);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Bottom, bounds.Center.X, bounds.Bottom - cr);

      // When disabled only the grayed outline, cross and ticks are drawn.
      if (!this.Enabled)
        return;

      // compass points descriptors
      g.DrawText(font, fc, bounds.Right + 2f, bounds.Center.Y - ws.Height / 2f, "0°");
      g.DrawText(font, fc, bounds.Center.X - hs.Width / 2f, bounds.Top - hs.Height, "+90°");
      g.DrawText(font, fc, bounds.Center.X - vs.Width / 2f, bounds.Bottom + 2f, "-90°");

      // Now draw the indicator
      float r = bounds.Width / 2f;
      // The minus sine accounts for screen Y pointing down, so 90 lands on the top edge, 0 on the
      // right edge and -90 on the bottom edge.
      var angrad = DegreesToRadians((m_angle - Rotation) * Direction);
      var ptChoice = new PointF(
        bounds.Center.X + (float)(System.Math.Cos(angrad) * r),
        bounds.Center.Y - (float)(System.Math.Sin(angrad) * r));

      g.DrawLine(axisColor, bounds.Center.X, bounds.Center.Y, ptChoice.X, ptChoice.Y);

      var ptOrb = new PointF(bounds.Center.X + (float)(System.Math.Cos(angrad) * r), bounds.Center.Y - (float)(System.Math.Sin(angrad) * r));
      // An 8 by 8 orb centered on the indicator tip.
      var rcOrb = new RectangleF(ptOrb.X - 4, ptOrb.Y - 4, 8, 8);

      var col = SunColor();
      g.FillEllipse(Eto.Drawing.Color.FromArgb(col.AsSystemColor().ToArgb()), rcOrb);
      g.DrawEllipse(Colors.Black, rcOrb);

      // Above the horizon, a half-transparent halo grown by 2 on each side, to 12 by 12, is
      // painted over the orb.
      if (m_angle > 0)
      {
        var colSun = new Eto.Drawing.Color(col.R, col.G, col.B, 0.5f);

        rcOrb.Inflate(2, 2);

        g.FillEllipse(colSun, rcOrb);
      }
    }
    /// <summary>
    /// This is the square of the whole client area, without the label margins DrawDial subtracts.
    /// Its center matches the drawn dial, so angles from UpdateAngle line up with the indicator,
    /// while HitTestDial uses this square's radius.
    /// </summary>
    private RectangleF DialRect()
    {
      RectangleF bounds = new RectangleF(ClientSize);

      if (bounds.Height > bounds.Width)
        bounds.Height = bounds.Width;
      if (bounds.Width > bounds.Height)
        bounds.Width = bounds.Height;

      bounds.Location = new PointF(
        (ClientSize.Width - bounds.Width) / 2F,
        (ClientSize.Height - bounds.Height) / 2F);

      return bounds;
    }
    private bool HitTestDial(PointF point)
    {
      if (!this.Enabled)
        return false;

      RectangleF dialrect = DialRect();

      if (point.X < dialrect.Center.X) // only the vertical semicircle.
        return false;

      // The point must be strictly inside the circle. Comparing squared lengths avoids a square
      // root.
      SizeF vector2d = new SizeF((point - dialrect.Center));
      float r = dialrect.Width / 2f;

      return vector2d.Width * vector2d.Width + vector2d.Height * vector2d.Height < r * r;
    }
    bool m_mouse_is_down;
    /// <summary>
    /// Press location; OnMouseMove skips events reporting exactly this point.
    /// </summary>
    PointF m_pt_clicked;
    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (m_mouse_is_down && (m_pt_clicked != e.Location))
        UpdateAngle(e.Location);
    }

    /// <summary>
    /// A drag starts only on a hit, and the angle jumps straight to the pressed point.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      if (!HitTestDial(e.Location))
        return;
      m_pt_clicked = e.Location;
      m_mouse_is_down = true;
      UpdateAngle(e.Location);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      if (!m_mouse_is_down)
        return;
      m_mouse_is_down = false;
    }

    private static double DegreesToRadians(float deg)
    {
      return (((double)deg) * System.Math.PI / 180.0);
    }

    private static double RadiansToDegrees(double rad)
    {
      return (rad / System.Math.PI * 180.0);
    }
  }
}
