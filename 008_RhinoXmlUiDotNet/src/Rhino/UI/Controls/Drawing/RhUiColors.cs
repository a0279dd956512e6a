/*
 * Supplies the colors used to draw toolbar tabs, buttons and their gradients. Most properties
 * return a paint color from the appearance settings when UsePaintColors is set, and otherwise a
 * fixed gray or a system color. Nothing is cached, so each read reflects the current settings.
 * Several properties are defined through others, such as button gradients through the control
 * collection start color and edges through MutateColor. The brush, pen and bitmap caches compare
 * against these values to decide when to rebuild.
 */
using Rhino.ApplicationSettings;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiColors
  {
    public static System.Drawing.Color ControlCollectionStartGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalStart);

        return System.Drawing.Color.FromArgb(255, 210, 210, 210);
      }
    }

    public static System.Drawing.Color ControlCollectionEndGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalEnd);

        return System.Drawing.Color.FromArgb(255, 180, 180, 180);
      }
    }

    public static System.Drawing.Color TabStartGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.HotStart);
        return System.Drawing.Color.FromArgb(255, 185, 185, 185);
      }
    }


    public static System.Drawing.Color TabEndGradient
    {
      get
      {
        // With paint colors the tab gradient is flat: the end equals the start.
        if (AppearanceSettings.UsePaintColors)
          return TabStartGradient;
        return System.Drawing.Color.FromArgb(255, 185, 185, 185);
      }
    }

    public static System.Drawing.Color TabActiveStartGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalEnd);
        return System.Drawing.Color.FromArgb(255, 210, 210, 210);
      }
    }

    public static System.Drawing.Color TabActiveEndGradient
    {
      get
      {
        // Returns TabBackground, which is the NormalStart paint color in this branch.
        if (AppearanceSettings.UsePaintColors)
          return TabBackground;
        
        return System.Drawing.Color.FromArgb(255, 210, 210, 210);
      }
    }

    public static System.Drawing.Color TabEdge
    {
      get
      {
        // The tab edge should be noticeable to help define docking areas.
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalBorder);

        // Halves each channel of the system control color, e.g. 240 becomes 120, with alpha set to
        // 255.
        return RhUiUtils.MutateColor(System.Drawing.SystemColors.Control, 0.5);
      }
    }

    /// <summary>
    /// Alpha 90 out of 255 over the active tab start color; RhUiPens compares its highlight pen
    /// against this value, alpha included.
    /// </summary>
    public static System.Drawing.Color TabHighlight
    {
      get
      {
        // We want to highlight the tab while keeping the gradient visible.
        return System.Drawing.Color.FromArgb(90, TabActiveStartGradient);
      }
    }

    public static System.Drawing.Color TabText
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.TextEnabled);
        return System.Drawing.SystemColors.ControlText;
      }
    }

    public static System.Drawing.Color TabBackground
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalStart);

        return System.Drawing.SystemColors.ControlDark;
      }
    }

    public static System.Drawing.Color ButtonStartGradient
    {
      get
      {
        // In paint mode both button gradient ends return the same control collection start color,
        // so the button fill is flat.
        if (AppearanceSettings.UsePaintColors)
          return ControlCollectionStartGradient;

        return System.Drawing.Color.FromArgb(255, 185, 185, 185);
      }
    }

    public static System.Drawing.Color ButtonEndGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return ControlCollectionStartGradient;

        return System.Drawing.Color.FromArgb(255, 185, 185, 185);
      }
    }

    public static System.Drawing.Color ButtonEdge
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.NormalBorder);
        // Half of the start gradient: without paint colors 185 * 0.5 = 92.5, which Convert.ToInt32
        // rounds to the even 92, giving (92, 92, 92).
        return RhUiUtils.MutateColor(ButtonStartGradient, 0.5);
      }
    }

    public static System.Drawing.Color ButtonHotStartGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.MouseOverControlStart);

        return System.Drawing.Color.FromArgb(255, 195, 195, 195);
      }
    }

    public static System.Drawing.Color ButtonHotEndGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.MouseOverControlEnd);

        return System.Drawing.Color.FromArgb(255, 195, 195, 195);
      }
    }

    public static System.Drawing.Color ButtonHotEdge
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.MouseOverControlBorder);

        return System.Drawing.SystemColors.ButtonShadow;
      }
    }

    public static System.Drawing.Color ButtonPressedStartGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.PressedStart);
        
        return System.Drawing.Color.FromArgb(255, 200, 200, 200);
      }
    }

    public static System.Drawing.Color ButtonPressedEndGradient
    {
      get
      {
        if (AppearanceSettings.UsePaintColors)
          return AppearanceSettings.GetPaintColor(PaintColor.PressedEnd);

        return System.Drawing.Color.FromArgb(255, 200, 200, 200);
      }
    }

    public static System.Drawing.Color ButtonPressedEdge
    {
      get
      {
        // Unlike its neighbors, reads the paint color whether or not UsePaintColors is set.
        return AppearanceSettings.GetPaintColor(PaintColor.PressedBorder);
      }
    }

    public static System.Drawing.Color FloatingToolBarCaption
    {
      // Same color as TabEdge, so both follow the same settings.
      get { return TabEdge; }
    }
  }
}
