/*
 * Supplies the yearly form of the slider. A normalized value from 0 to 1 is spread linearly
 * between midnight of the first and midnight of the last day of the date's year, and the time of
 * day is kept. The strip under the colour band is split into twelve alternately shaded cells, each
 * holding one letter of LETTERS.
 */
using Eto.Drawing;
using Eto.Forms;
using System;


namespace Commands.RDK.Sun
{
  public class DateSlider:DateTimeSlider
  {
    private const String LETTERS = "JFMAMJJASOND";

    protected override void DrawDecorations(Graphics g, RectangleF rect)
    {
      Font draw_font = SystemFonts.Default();
      Color bk_col = BackgroundColor;
      Color col = new Color(bk_col.R * 0.9f, bk_col.G * 0.9f, bk_col.B * 0.9f, 1);
      RectangleF draw_rect = rect;

      draw_rect.Top = draw_rect.Bottom - 1;
      g.FillRectangle(col, draw_rect);

      draw_rect = rect;
      draw_rect.Left = draw_rect.Right - 1;
      g.FillRectangle(col, draw_rect);

      RectangleF draw_rect2 = rect;
      draw_rect2.Bottom -= 1;
      draw_rect2.Right -= 1;

      RectangleF prev_draw_rect = new RectangleF(0, 0, 0, 0);
      float wid = draw_rect2.Width;
      int num = LETTERS.Length;

      for (int i = 0; i < LETTERS.Length; i++)
      {
        // Each cell is one twelfth of the width less one pixel, so a 241-pixel strip gives
        // 20-pixel cells starting at 0, 20, 40 and so on.
        draw_rect2.Left = rect.Left + i * wid / num;
        draw_rect2.Right = rect.Left + (i + 1) * wid / num;

        // A cell is drawn only when it does not intersect the last cell drawn.
        if (!draw_rect2.Intersects(prev_draw_rect))
        {
          String mes = LETTERS.Substring(i, 1);
          // Odd cells keep the plain background and even cells take the 90% shade, which gives the
          // banding.
          g.FillRectangle((i % 2 > 0) ? bk_col : col, draw_rect2);

          SizeF text_extent = g.MeasureString(draw_font, mes);
          g.DrawText(draw_font,
                                     Colors.Black,
                                     draw_rect2.Center.X - (text_extent.Width / 2), draw_rect2.Top, mes);

          prev_draw_rect = draw_rect2;
        }
      }
    }

    protected override void ModifyDateTimeForValue(float t, ref DateTime dt)
    {
      Int64 minutes = new DateTime(dt.Year, 1, 1, 0, 0, 0).ToBinary();
      Int64 maximin = new DateTime(dt.Year, 12, 31, 0, 0, 0).ToBinary();
      // Linear interpolation on the binary form: in a 365-day year the span is 364 days, so t =
      // 0.5 lands 182 days after the first day, on July 2.
      Int64 offset = minutes + (Int64)(t * (maximin - minutes));
      offset = Math.Min(maximin, Math.Max(minutes, offset));
      DateTime adjusted = System.DateTime.FromBinary(offset);

      // Only year, month and day come from the interpolated value, so the hour, minute, second and
      // Kind stay the same while dragging.
      dt = new DateTime(adjusted.Year, adjusted.Month, adjusted.Day, dt.Hour, dt.Minute, dt.Second, dt.Kind);
    }

    protected override float ValueFromDateTime(DateTime dt)
    {
      Int64 minutes = new DateTime(dt.Year, 1, 1, 0, 0, 0,dt.Kind).ToBinary();
      Int64 maximin = new DateTime(dt.Year, 12, 31, 0, 0, 0,dt.Kind).ToBinary();
      float day = (float)(dt.ToBinary()-minutes)/(float)(maximin - minutes);
      // Clamped so that a time later in the last day, which lies past the upper end, still maps to
      // 1.
      return Math.Min(1.0f, Math.Max(0.0f, day));
    }
  }
}
