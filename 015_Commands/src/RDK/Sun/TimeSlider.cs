/*
 * Supplies the daily form of the slider. A value from 0 to 1 is turned into a time of day on the
 * unchanged date. The strip shows hour labels 1 to 23, in 12-hour form when the current culture
 * writes its designator as exactly AM or PM, and in 24-hour form otherwise.
 */
using Eto.Drawing;
using Eto.Forms;
using System;

namespace Commands.RDK.Sun
{
  public class TimeSlider:DateTimeSlider
  {
    /// <summary>
    /// True only if the current culture formats the designator of the present time as "AM" or "PM";
    /// any other or empty designator gives false.
    /// </summary>
    private bool WantAMPM()
    {
      DateTime tt = System.DateTime.Now.ToLocalTime();

      if (tt.ToString("tt") == "AM")
        return true;
      if (tt.ToString("tt") == "PM")
        return true;

      return false;
    }

    protected override void DrawDecorations(Graphics g, RectangleF rect)
    {
      Font draw_font = SystemFonts.Default();
      Color bk_col = BackgroundColor;
      Color col = new Color(bk_col.R * 0.93f, bk_col.G * 0.93f, bk_col.B * 0.93f,1);
      RectangleF draw_rect = rect;

      draw_rect.Top = draw_rect.Bottom - 1;
      g.FillRectangle(col, draw_rect);

      draw_rect = rect;
      // Fills everything except the leftmost column with the 93% shade, as the label background.
      draw_rect.Left += 1;
      g.FillRectangle(col, draw_rect);

      draw_rect = rect;
      draw_rect.Left = draw_rect.Right - 1;
      g.FillRectangle(col, draw_rect);

      RectangleF draw_rect2 = rect;
      DeflateRect(ref draw_rect2, 1, 0, 1, 2);

      RectangleF prev_draw_rect = new RectangleF(0, 0, 0, 0);
      float wid = draw_rect2.Width;

      for (int i = 1; i < 24; i++)
      {
        // ((i + 11) % 12) + 1 gives 12 for i = 12 and 1 for i = 13.
        int ii = (WantAMPM()) ? ((((i + 11) % 12) + 1)) : (i);
        String text = ii.ToString();
        String mes = text;
        SizeF text_extent = g.MeasureString(draw_font, mes);
        draw_rect2.Left = rect.Left + i * wid / 24;
        draw_rect2.Right = draw_rect2.Left + text_extent.Width;
        // Centres each label on its hour tick; a label overlapping the last one drawn is skipped.
        draw_rect2.Offset(-draw_rect2.Width / 2, 0);

        if (!draw_rect2.Intersects(prev_draw_rect))
        {
          g.DrawText(draw_font,
                             Colors.Black,
                             draw_rect2.Center.X - (text_extent.Width / 2), draw_rect2.Top, text);
          prev_draw_rect = draw_rect2;
        }
      }
    }

    protected override void ModifyDateTimeForValue(float t, ref DateTime dt)
    {
      // Keeps t*24 under 24, which makes the top time 23:59:59. At t = 1, DecimalHoursToHMS would
      // wrap 24 hours to 00:00:00 on the same date.
      if (t > 0.99998844) t = 0.99998844f;
      int hour = 0, minute = 0, second = 0;
      DecimalHoursToHMS(t * 24.0, ref hour, ref minute, ref second);
      dt = new DateTime(dt.Year, dt.Month, dt.Day, hour, minute, second, dt.Kind);
    }

    protected override float ValueFromDateTime(DateTime dt)
    {
      // The hours from Utilities.DecimalHoursFromTime divided by 24, so 18.0 gives 0.75.
      return (float)Utilities.DecimalHoursFromTime(dt) / 24.0f;
    }

  }
}
