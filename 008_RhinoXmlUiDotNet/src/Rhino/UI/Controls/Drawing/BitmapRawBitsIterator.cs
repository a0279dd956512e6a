using System.Drawing.Imaging;

namespace Rhino.UI.Controls.Drawing
{
  partial class BitmapRawBitsIterator
  {
    /// <summary>
    /// Calls the iterator for each pixel, row by row from the top, writing back what it changes; stops at the first
    /// false. True when every pixel was visited.
    /// </summary>
    public unsafe bool Iterate(BitIterator iterator, object data)
    {
      int width = m_bitmap.Width, height = m_bitmap.Height;
      bool hasAlpha = PixelSize > 3 && (m_bitmap.PixelFormat & PixelFormat.Alpha) != 0;
      for (int y = 0; y < height; y++)
      {
        for (int x = 0; x < width; x++)
        {
          byte* p = Pixel(x, y);
          byte b = p[0], g = p[1], r = p[2], a = PixelSize > 3 ? p[3] : (byte)255;
          bool go = iterator(x, y, height, TopDown, hasAlpha, ref r, ref g, ref b, ref a, data);
          p[0] = b;
          p[1] = g;
          p[2] = r;
          if (PixelSize > 3)
            p[3] = a;
          if (!go)
            return false;
        }
      }
      return true;
    }

    /// <summary>Writes a pixel of the bitmap being copied from into the same place of this one.</summary>
    unsafe bool CopyFromHelper(int x, int y, int height, bool topDown, bool hasAlpha, ref byte r, ref byte g, ref byte b, ref byte a, object data)
    {
      byte* p = Pixel(x, y);
      p[0] = b;
      p[1] = g;
      p[2] = r;
      if (PixelSize > 3)
        p[3] = hasAlpha ? a : (byte)255;
      return true;
    }
  }
}
