/*
 * Builds and caches the bitmaps used for toolbar chrome. Some glyphs are drawn in code at the
 * current text color: a double chevron, two downward triangles and a rightward triangle. The gear
 * images are scaled for the display DPI, and the close-button images are passed through. Each
 * drawn glyph keeps its bitmap plus the color it was last drawn with. Its getter creates the
 * bitmap once and repaints it in place only when that color has changed, so one object is handed
 * out across theme changes. Dispose releases the drawn bitmaps and the scaled gears and clears
 * every cached bitmap field so the next read rebuilds it.
 */
using Rhino.ApplicationSettings;
using Toolbars;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiBitmaps
  {
    /// <summary>
    /// Chevron glyph width in pixels, computed once from DpiScale; zero means not yet computed, and
    /// Dispose does not reset it.
    /// </summary>
    static int g_chevron_bitmap_width;

    static System.Drawing.Bitmap g_tools_normal;
    static System.Drawing.Bitmap g_tools_hot;
    static System.Drawing.Bitmap g_tools_pressed;

    static int g_tools_bitmap_width;

    /// <summary>
    /// Color the chevron was last drawn with. It starts at a fixed value, so the first read of
    /// ChevronBitmap draws the glyph unless the current tab text color equals it.
    /// </summary>
    static System.Drawing.Color g_chevron_color = System.Drawing.Color.FromArgb(1, 2, 3, 4);
    static System.Drawing.Bitmap g_chevron_bitmap;

    /// <summary>
    /// Same role as g_chevron_color, for CascadeBitmap.
    /// </summary>
    static System.Drawing.Color g_cascade_color = System.Drawing.Color.FromArgb(1, 2, 3, 4);
    static System.Drawing.Bitmap g_cascade_bitmap;

    static System.Drawing.Color g_menu_drop_down_color = System.Drawing.Color.FromArgb(1, 2, 3, 4);
    static System.Drawing.Bitmap g_menu_drop_down_bitmap;

    static System.Drawing.Color g_submenu_bitmap_color = System.Drawing.Color.FromArgb(1, 2, 3, 4);
    static System.Drawing.Bitmap g_submenu_bitmap;

    #region utilities
    public static void Dispose()
    {
      if (g_chevron_bitmap != null)
        g_chevron_bitmap.Dispose();
      g_chevron_bitmap = null;
      if (g_cascade_bitmap != null )
        g_cascade_bitmap.Dispose();
      g_cascade_bitmap = null;
      if (g_menu_drop_down_bitmap != null)
        g_menu_drop_down_bitmap.Dispose();
      g_menu_drop_down_bitmap = null;
      if (g_submenu_bitmap != null)
        g_submenu_bitmap.Dispose();
      g_submenu_bitmap = null;

      // At DPI scale one the gear fields hold the objects returned by the resource properties
      // rather than bitmaps made here, so they are only cleared; scaled copies were created by
      // this class and are disposed.
      if (!RhInteropServices.DpiScaleIsOne)
      {
        if (g_tools_normal != null)
          g_tools_normal.Dispose();
        if (g_tools_hot != null)
          g_tools_hot.Dispose();
        if (g_tools_pressed != null)
          g_tools_pressed.Dispose();
      }
      g_tools_normal = null;
      g_tools_hot = null;
      g_tools_pressed = null;
    }
    #endregion

    /// <summary>
    /// Returned straight from the resources, with no caching here.
    /// </summary>
    public static System.Drawing.Bitmap SmallCloseButtonNormal
    {
      get { return Toolbars.Properties.Resources.SmallCloseButton2Normal; }
    }

    public static System.Drawing.Bitmap SmallCloseButtonHot
    {
      get { return Toolbars.Properties.Resources.SmallCloseButton2Hot; }
    }

    public static System.Drawing.Bitmap SmallCloseBitmapPressed
    {
      get { return Toolbars.Properties.Resources.SmallCloseButton2Pressed; }
    }

    public static int ChevronButtonWidth
    {
      get
      {
        // At DpiScale 1.5 the glyph is 12 pixels wide and the button 20; the value is kept even if
        // the scale later changes.
        if (0 == g_chevron_bitmap_width)
          g_chevron_bitmap_width = (int)(8 * RhInteropServices.DpiScale);
        return (g_chevron_bitmap_width + 8);
      }
    }

    public static System.Drawing.Bitmap ChevronBitmap
    {
      get
      {
        if (null == g_chevron_bitmap)
        {
          // The width is the glyph width (button width minus the 8-pixel padding) and the height
          // is 5 scaled pixels, e.g. 12 by 7 at scale 1.5 because the cast truncates 7.5.
          g_chevron_bitmap = new System.Drawing.Bitmap(ChevronButtonWidth - 8,
                                                       (int)(5 * RhInteropServices.DpiScale),
                                                       System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        }

        // Repaints only when the tab text color differs from the last one drawn; the same bitmap
        // object is reused, so holders see the new pixels.
        if (null != g_chevron_bitmap && RhUiColors.TabText != g_chevron_color)
        {
          g_chevron_color = RhUiColors.TabText;
          using (var g = System.Drawing.Graphics.FromImage(g_chevron_bitmap))
          {
            g.Clear(System.Drawing.Color.Transparent);
            System.Drawing.Brush brush = RhUiBrushes.TabText;
            int count = (int)(5 * RhInteropServices.DpiScale);
            int width = (int)(4 * RhInteropServices.DpiScale);
            int x = 0;
            // Each row gets two 2-pixel strokes, the second offset by width; x climbs for the
            // first count/2 rows and then falls. At scale one (count 5, width 4) x runs 0,1,2,1,0,
            // forming two side-by-side right-pointing chevrons that reach the bitmap's right edge.
            for (int i = 0; i < count; i++)
            {
              g.FillRectangle(brush, x, i, 2, 1);
              g.FillRectangle(brush, x + width, i, 2, 1);
              x += i < (count / 2) ? 1 : -1;
            }
          }
        }
        return g_chevron_bitmap;
      }
    }

    public static System.Drawing.Bitmap CascadeBitmap
    {
      get
      {
        if (null == g_cascade_bitmap)
        {
          g_cascade_bitmap = new System.Drawing.Bitmap(7, 4, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        }

        if (null != g_cascade_bitmap && RhUiColors.TabText != g_cascade_color)
        {
          g_cascade_color = RhUiColors.TabText;
          using (var g = System.Drawing.Graphics.FromImage(g_cascade_bitmap))
          {
            g.Clear(System.Drawing.Color.Transparent);
            System.Drawing.Brush brush = RhUiBrushes.TabText;
            // Row i starts at column i and is 7 - 2i wide (7, 5, 3, 1), giving a downward-pointing
            // triangle that fills the 7x4 bitmap.
            for (int i = 0; i < 4; i++)
              g.FillRectangle(brush, i, i, 7 - (i * 2), 1);
          }
        }
        return g_cascade_bitmap;
      }
    }

    public static System.Drawing.Bitmap MenuDropDownBitmap
    {
      get
      {
        if (null == g_menu_drop_down_bitmap)
        {
          g_menu_drop_down_bitmap = new System.Drawing.Bitmap(
            7,
            4,
            System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
        }

        if (null != g_menu_drop_down_bitmap && RhUiColors.TabText != g_menu_drop_down_color)
        {
          g_menu_drop_down_color = System.Drawing.SystemColors.MenuText;
          using (var g = System.Drawing.Graphics.FromImage(g_menu_drop_down_bitmap))
          {
            g.Clear(System.Drawing.Color.Transparent);
            System.Drawing.Brush brush = System.Drawing.SystemBrushes.MenuText;
            // Same downward triangle as CascadeBitmap, drawn with the system menu text brush.
            for (int i = 0; i < 4; i++)
              g.FillRectangle(brush, i, i, 7 - i * 2, 1);
          }
        }
        return g_menu_drop_down_bitmap;
      }
    }

    public static System.Drawing.Bitmap SubmenuBitmap
    {
      get
      {
        if (null == g_submenu_bitmap)
          g_submenu_bitmap = new System.Drawing.Bitmap(4, 7, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

        // Keyed on the system menu text color rather than the tab text color.
        if (null != g_submenu_bitmap && System.Drawing.SystemColors.MenuText != g_submenu_bitmap_color)
        {
          g_submenu_bitmap_color = System.Drawing.SystemColors.MenuText;
          using (var g = System.Drawing.Graphics.FromImage(g_submenu_bitmap))
          {
            g.Clear(System.Drawing.Color.Transparent);
            System.Drawing.Brush brush = System.Drawing.SystemBrushes.MenuText;
            // Column i starts at row i and is 7 - 2i tall (7, 5, 3, 1), giving a right-pointing
            // triangle in the 4x7 bitmap.
            for (int i = 0; i < 4; ++i)
              g.FillRectangle(brush, i, i, 1, 7 - i * 2);
          }
        }

        return g_submenu_bitmap;
      }
    }

    public static System.Drawing.Bitmap ToolsBitmapNormal
    {
      get
      {
        if (null == g_tools_normal)
        {
          // At scale one the resource image is used directly; otherwise a copy resized to
          // ScaleSizeForDpi of the resource size is made and owned here, which is why Dispose
          // disposes the gears only when the scale is not one.
          if (RhInteropServices.DpiScaleIsOne)
          {
            g_tools_normal = Toolbars.Properties.Resources.gear2_16x16;
          }
          else
          {
            System.Drawing.Size imageSize = RhInteropServices.ScaleSizeForDpi(Toolbars.Properties.Resources.gear2_16x16.Size);
            g_tools_normal = new System.Drawing.Bitmap(Toolbars.Properties.Resources.gear2_16x16, imageSize);
          }
        }
        return g_tools_normal;
      }
    }

    public static System.Drawing.Bitmap ToolsBitmapHot
    {
      get
      {
        // Same scheme as ToolsBitmapNormal, using the mouse-over gear.
        if (null == g_tools_hot)
        {
          if (RhInteropServices.DpiScaleIsOne)
          {
            g_tools_hot = Toolbars.Properties.Resources.gear2_mouse_over_16x16;
          }
          else
          {
            System.Drawing.Size imageSize = RhInteropServices.ScaleSizeForDpi(Toolbars.Properties.Resources.gear2_mouse_over_16x16.Size);
            g_tools_hot = new System.Drawing.Bitmap(Toolbars.Properties.Resources.gear2_mouse_over_16x16, imageSize);
          }
        }
        return g_tools_hot;
      }
    }

    public static System.Drawing.Bitmap ToolsBitmapPressed
    {
      get
      {
        // Same scheme as ToolsBitmapNormal, using the pressed gear.
        if (null == g_tools_pressed)
        {
          if (RhInteropServices.DpiScaleIsOne)
          {
            g_tools_pressed = Toolbars.Properties.Resources.Gear3MouseDown;
          }
          else
          {
            System.Drawing.Size imageSize = RhInteropServices.ScaleSizeForDpi(Toolbars.Properties.Resources.Gear3MouseDown.Size);
            g_tools_pressed = new System.Drawing.Bitmap(Toolbars.Properties.Resources.Gear3MouseDown, imageSize);
          }
        }
        return g_tools_pressed;
      }
    }

    public static int ToolsWidth
    {
      get
      {
        // Computed once from DpiScale, e.g. 15 * 1.5 = 22 after truncation, and not reset by
        // Dispose.
        if (0 == g_tools_bitmap_width)
          g_tools_bitmap_width = (int)(15 * RhInteropServices.DpiScale);
        return g_tools_bitmap_width;
      }
    }
  }
}
