/*
 * Draws a circular compass dial for picking an azimuth in [0, 360) degrees, clockwise from north,
 * plus a sun orb whose distance from the center and color follow a separate angle set through
 * SetCoAngle. Pressing anywhere inside the disc starts a drag. UpdateAngle converts each pointer
 * position to a bearing and hands it to SetAngleIntern, which wraps it into range, raises
 * AngleChanged only when the value changes, and invalidates. DrawDial fills the disc with a
 * gradient aimed by the azimuth, draws ticks, N/E/S/W labels and the indicator, and places the orb
 * by reversing UpdateAngle's mapping. SetCoAngle only repaints and raises no event.
 */
using Eto.Forms;
using Eto.Drawing;

namespace Commands.RDK.Sun
{
  /// <summary>
  /// Eto.Forms.Drawable based Azimuth dial control.
  /// </summary>
  public class AzimuthDial : Drawable
  {
    private float m_angle; // valid range 0 - 360

    #region events
    public event System.EventHandler<System.EventArgs> AngleChanged;
    protected virtual void OnAngleChanged(System.EventArgs e) { if (AngleChanged != null) AngleChanged(this, e); }
    #endregion events

    /// <summary>Constructor for the AzimuthDial.</summary>
    public AzimuthDial()
    {
      m_mouse_is_down = false;
      m_angle = 0;
      m_radius_scale = 0;
    }

    /// <summary>
    /// A change of Enabled repaints at once, since disabled dials are drawn without labels,
    /// indicator or orb. Setting the same value again does nothing.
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
    /// The value is an angle in degrees, which SunColor treats as the sun's altitude. It moves and
    /// tints the orb, halo and gradient, and never touches Angle or raises AngleChanged.
    /// </summary>
    public void SetCoAngle(float fAngle)
    {
      m_radius_scale = fAngle;
      Invalidate();
    }

    /// <summary>
    /// Converts the co-angle to a fraction of the radius by its cosine: 0 gives 1 (orb on the rim),
    /// 60 gives 0.5 and 90 gives about 0 (the center). A negative co-angle returns -1, and angles
    /// past 90 give a negative cosine; DrawDial then skips the orb in both cases.
    /// </summary>
    private float DecoratorRadiusScale()
    {
      if( m_radius_scale < 0 )
        return -1;

      return (float)System.Math.Cos(DegreesToRadians(m_radius_scale));
    }

    /// <summary>
    ///  The azimuth angle of the Dial.  This value is clamped to a range of { 0, 360 }.
    /// </summary>
    [System.ComponentModel.DefaultValue(0f)]
    public float Angle
    {
      get { return m_angle; }
      set { SetAngleIntern(value); }
    }

    /// <summary>
    /// Wraps rather than clamps, so -90 becomes 270 and 360 becomes 0, and the stored value stays
    /// in [0, 360). The equality check keeps AngleChanged from firing on a move that yields the
    /// same bearing.
    /// </summary>
    private void SetAngleIntern(float angle)
    {
      while (angle < 0.0)
        angle += 360F;
      while (angle >= 360.0)
        angle -= 360F;
      if (m_angle.Equals(angle))
        return;
      m_angle = angle;
      OnAngleChanged(System.EventArgs.Empty);
      Invalidate();
    }

    private void UpdateAngle(PointF point)
    {
      PointF center = DialRect().Center;
      SizeF vector2d = new SizeF((point - center));
      float angle1 = (float)RadiansToDegrees(System.Math.Atan2(-vector2d.Height, vector2d.Width));
      // Atan2, with Y negated for the screen, gives a math angle measured counter-clockwise from
      // east. Direction -1 and Rotation 90 turn it into a bearing clockwise from north. Pointer
      // above the center: 90 gives 0 (N). To the right: 0 gives 90 (E). Below: -90 gives 180 (S).
      // To the left: 180 gives -90, which wraps to 270 (W).
      var angle = (angle1 * Direction) + Rotation;

      SetAngleIntern(angle);

    }

    /// <summary>
    /// The rotation in degrees. This value is added to <see cref="Angle"/> for display.
    /// </summary>
    public virtual float Rotation
    {
      get { return 90f; }
    }

    /// <summary>
    /// The direction of increasing azimuth.
    /// </summary>
    public virtual float Direction
    {
      get { return -1f; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      DrawDial(e.Graphics);
    }

    // Calculate the color based on the altitude.
    Rhino.Display.Color4f SunColor()
    {
      return new Rhino.Display.Color4f( Rhino.Render.Sun.ColorFromAltitude(m_radius_scale) );
    }

    internal void DrawDial(Graphics g)
    {
      var font = new Font("Tahoma", 13 * g.PointsPerPixel);
      var fc = this.Enabled ? Colors.Black : Colors.Gray;
      var hs = g.MeasureString(font, "N");
      var ws = g.MeasureString(font, "E");
      var vs = g.MeasureString(font, "S");
      var ms = g.MeasureString(font, "W");
      int graydial = this.Enabled ? 0 : 80;
      var axisColor = new Eto.Drawing.Color(graydial, graydial, graydial, 1f);

      RectangleF bounds = new RectangleF(base.ClientSize);

      // Margins for the E and W label widths and the N and S label heights, then the box is
      // squared on its shorter side and centered.
      bounds.Width -= ws.Width + ms.Width + 2f;
      bounds.Height -= hs.Height + vs.Height + 2f;

      if (bounds.Height > bounds.Width)
        bounds.Height = bounds.Width;
      if (bounds.Width > bounds.Height)
        bounds.Width = bounds.Height;

      bounds.Location = new PointF(
        (ClientSize.Width - bounds.Width) / 2F,
        (ClientSize.Height - bounds.Height) / 2F);

      // rect is the dial box grown and shifted by half a pixel, and serves only as the area the
      // gradient fills.
      RectangleF rect = bounds;
      rect.Inflate(.5f, .5f);
      rect.Offset(.5f, .5f);

      Rhino.Display.Color4f colSun = SunColor();
      Rhino.Display.Color4f colEvening = new Rhino.Display.Color4f(0.6666667f, 0.627451f, 0.54901963f, 1f);

      // The gradient's start color mixes the sun color for the co-angle with a fixed evening
      // color, and its end color is derived from the evening color alone, so the disc tint follows
      // the co-angle.
      Rhino.Display.Color4f c2 = colSun.BlendTo(0.3f, colEvening);
      Rhino.Display.Color4f c = colEvening.BlendTo(0.8f, colEvening);

      Eto.Drawing.Color start = Eto.Drawing.Color.FromArgb(c2.AsSystemColor().ToArgb());
      Eto.Drawing.Color end = Eto.Drawing.Color.FromArgb(c.AsSystemColor().ToArgb());

      // The gradient direction turns with the azimuth, offset by 90 degrees, and Reflect mirrors
      // it beyond rect.
      var ang = Angle + 90;
      var grad = new LinearGradientBrush(rect, start, end, ang);
      grad.Wrap = GradientWrapMode.Reflect;
      g.FillEllipse(grad, rect);

      // Boundary
      Pen pen = new Pen(axisColor, 1.0f);
      g.DrawEllipse(pen, bounds);
      // Decorations: crosshair, also at compass points
      var cr = ((bounds.Size.Width) / 8f);
      // cr is an eighth of the dial width. It sets the half-length of the center cross and the
      // length of the ticks at all four edges.
      g.DrawLine(axisColor, bounds.Center.X - cr, bounds.Center.Y, bounds.Center.X + cr, bounds.Center.Y);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Center.Y - cr, bounds.Center.X, bounds.Center.Y + cr);
      g.DrawLine(axisColor, bounds.Left, bounds.Center.Y, bounds.Left + cr, bounds.Center.Y);
      g.DrawLine(axisColor, bounds.Right, bounds.Center.Y, bounds.Right - cr, bounds.Center.Y);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Top, bounds.Center.X, bounds.Top + cr);
      g.DrawLine(axisColor, bounds.Center.X, bounds.Bottom, bounds.Center.X, bounds.Bottom - cr);

      // When disabled only the gradient, outline, cross and ticks are drawn.
      if (!this.Enabled)
        return;

      // compass points descriptors
      g.DrawText(font, fc, bounds.Right + 2f, bounds.Center.Y - ws.Height / 2f, "E");
      g.DrawText(font, fc, bounds.Center.X - hs.Width / 2f, bounds.Top - hs.Height, "N");
      g.DrawText(font, fc, bounds.Left - ms.Width - 2f, bounds.Center.Y - ms.Height / 2f, "W");
      g.DrawText(font, fc, bounds.Center.X - vs.Width / 2f, bounds.Bottom + 2f, "S");

      // Now draw the indicator
      float r = bounds.Width / 2f;
      // Reverses UpdateAngle: (m_angle - 90) * -1, so 0 points up to N and 90 points right to E.
      // The minus sine flips for screen Y.
      var angrad = DegreesToRadians((m_angle - Rotation) * Direction);
      var ptChoice = new PointF(
        bounds.Center.X + (float)(System.Math.Cos(angrad) * r),
        bounds.Center.Y - (float)(System.Math.Sin(angrad) * r));

      g.DrawLine(axisColor, bounds.Center.X, bounds.Center.Y, ptChoice.X, ptChoice.Y);

      // The orb sits on the indicator line at r times the cosine of the co-angle, and is not drawn
      // when that product is negative.
      float rscaled = r * DecoratorRadiusScale();
      if (rscaled >= 0)
      {
        var ptOrb = new PointF(bounds.Center.X + (float)(System.Math.Cos(angrad) * rscaled), bounds.Center.Y - (float)(System.Math.Sin(angrad) * rscaled));
        var rcOrb = new RectangleF(ptOrb.X - 4, ptOrb.Y - 4, 8, 8);
        g.FillEllipse(Eto.Drawing.Color.FromArgb(colSun.AsSystemColor().ToArgb()), rcOrb);
        g.DrawEllipse(Colors.Black, rcOrb);

        // The halo is drawn only for positive co-angles. With the constructor's 0, the orb sits on
        // the rim without a halo.
        if (m_radius_scale > 0)
        {
          var col = new Eto.Drawing.Color(colSun.R, colSun.G, colSun.B, 0.5f);

          // draw a bigger circle as a halo.
          rcOrb.Inflate(2, 2);
          g.FillEllipse(col, rcOrb);
        }
      }
    }
    /// <summary>
    /// Square of the whole client area, centered like the drawn dial, so bearings from UpdateAngle
    /// match the indicator.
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
      if( ! this.Enabled )
        return false;

      RectangleF dialrect = DialRect();
      // Unlike the altitude dial, the whole disc counts. The point must be strictly inside the
      // circle.
      SizeF vector2d = new SizeF((point - dialrect.Center));
      float r = dialrect.Width / 2f;

      return vector2d.Width * vector2d.Width + vector2d.Height * vector2d.Height < r * r;
    }
    bool m_mouse_is_down;
    PointF m_pt_clicked;
    /// <summary>
    /// Co-angle in degrees, set by SetCoAngle, and 0 after construction.
    /// </summary>
    float m_radius_scale;

    protected override void OnMouseMove(MouseEventArgs e)
    {
      if (m_mouse_is_down && (m_pt_clicked != e.Location))
        UpdateAngle(e.Location);
    }

    /// <summary>
    /// A drag starts only on a hit inside the disc, and the bearing jumps straight to the pressed
    /// point.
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
