/*
 * Collects drawing helpers for centering an image in a rectangle, measuring a city-block distance,
 * scaling and blending colors, and picking an ImageFormat from a file extension.
 * BitmapRawBitsIterator locks a bitmap of 24 or more bits per pixel for read and write for its
 * whole lifetime and walks the pixels through BitIterator callbacks. Callers must Dispose it to
 * unlock the bitmap. Its transparency check scans once and caches the answer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Rhino.UI.Controls.Drawing
{
  static class RhUiUtils
  {
    public static void DrawImageCentered(Graphics g, Image image, Rectangle r)
    {
      if (g == null || image == null)
        return;

      // Offsets are half the size difference, truncated: a 16x16 image in a 20x20 rectangle at the
      // origin lands at (2, 2); an image larger than the rectangle gets negative offsets and
      // overhangs on both sides.
      var center_point = new Point(r.Left + (r.Width - image.Width) / 2,
                                   r.Top + (r.Height - image.Height) / 2);
      // Drawn at its own pixel size, so the image is never scaled to fit.
      g.DrawImage(image,
        Rectangle.FromLTRB(center_point.X, center_point.Y, center_point.X + image.Width, center_point.Y + image.Height),
        0,
        0,
        image.Width,
        image.Height,
        GraphicsUnit.Pixel);
    }
    /// <summary>
    /// Computes the sum of the horizontal and vertical distances between two points
    /// </summary>
    /// <param name="p1">First point</param>
    /// <param name="p2">Second point</param>
    /// <returns>Distance between points</returns>
    public static int Distance(Point p1, Point p2)
    {
      // For (1, 2) and (4, 6) the result is 3 + 4 = 7.
      return (Math.Abs(p1.X - p2.X) + Math.Abs(p1.Y - p2.Y));
    }

    /// <summary>
    /// Returns the color with each channel scaled by factor.
    /// </summary>
    public static Color MutateColor(Color col, double factor)
    {
      // Convert.ToInt32 rounds to nearest with halves going to the even value, so 185 * 0.5 gives
      // 92; factors above 1 can exceed 255 and are clamped below.
      int r = Convert.ToInt32(col.R * factor);
      int g = Convert.ToInt32(col.G * factor);
      int b = Convert.ToInt32(col.B * factor);

      r = Rhino.RhinoMath.Clamp(r, 0, 255);
      g = Rhino.RhinoMath.Clamp(g, 0, 255);
      b = Rhino.RhinoMath.Clamp(b, 0, 255);

      // The input's alpha is dropped; the result is always opaque.
      return Color.FromArgb(r, g, b);
    }

    public static Color AlphaBlendColors(Color color1, Color color2, int iAlpha)
    {
      // Out-of-range alpha is clamped, so -5 acts as 0 and 300 as 255.
      iAlpha = Rhino.RhinoMath.Clamp(iAlpha, 0, 255);
      // iAlpha weights color1 and 255 - iAlpha weights color2: 255 gives color1, 0 gives color2,
      // and 128 blending red 200 with 100 gives 38300 / 255 = 150 after integer division. Input
      // alphas are ignored.
      int r = ((color1.R * iAlpha) + (color2.R * (255 - iAlpha))) / 255;
      int g = ((color1.G * iAlpha) + (color2.G * (255 - iAlpha))) / 255;
      int b = ((color1.B * iAlpha) + (color2.B * (255 - iAlpha))) / 255;
      return Color.FromArgb(255, r, g, b);
    }

    public static ImageFormat ImageFormatFromFileName(String filename)
    {
      // Png is the default for a null or empty name, a name without an extension and any extension
      // not listed.
      ImageFormat format = ImageFormat.Png;
      if (!String.IsNullOrEmpty(filename))
      {
        // GetExtension keeps the leading dot, and the comparisons ignore case, so "photo.JPEG"
        // yields Jpeg.
        String extension = System.IO.Path.GetExtension(filename);
        if (!String.IsNullOrWhiteSpace(extension))
        {
          if (extension.Equals(".bmp", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Bmp;
          else if (extension.Equals(".emf", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Emf;
          else if (extension.Equals(".Exif", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Exif;
          else if (extension.Equals(".Gif", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Gif;
          else if (extension.Equals(".Giff", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Gif;
          else if (extension.Equals(".ico", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Icon;
          else if (extension.Equals(".jpg", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Jpeg;
          else if (extension.Equals(".jpeg", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Jpeg;
          else if (extension.Equals(".tif", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Tiff;
          else if (extension.Equals(".tiff", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Tiff;
          else if (extension.Equals(".wmf", StringComparison.InvariantCultureIgnoreCase))
            format = ImageFormat.Wmf;
        }
      }
      return format;
    }
  }

  partial class BitmapRawBitsIterator : IDisposable
  {
    /// <summary>
    /// Receives a pixel's coordinates, the bitmap's layout flags and references to its channels, so
    /// a callback can change the pixel in place; the data object is passed through. Returning false
    /// ends the walk, as IsTransparentBitIterator does.
    /// </summary>
    public delegate bool BitIterator(
      int x, int y, int height,
      bool topDown, bool hasAlpha,
      ref byte r, ref byte g, ref byte b, ref byte a,
      object data);

    /// <summary>
    /// BitsPerPixel / 8, e.g. 4 for 32-bit pixels.
    /// </summary>
    public readonly int PixelSize;
    /// <summary>
    /// Absolute value of the stride, the byte distance between rows.
    /// </summary>
    public readonly int LineLength;
    public readonly int BitsPerPixel;
    /// <summary>
    /// True when the stride is positive, meaning rows are stored from the top.
    /// </summary>
    public readonly bool TopDown;

    private System.Drawing.Bitmap m_bitmap;
    private System.Drawing.Imaging.BitmapData m_bitmap_data;
    private unsafe byte* m_ptr_lock_bits;

    // transparency cache system
    private int m_is_transparent = -1;

    public unsafe BitmapRawBitsIterator(
      System.Drawing.Bitmap bitmap)
    {
      BitsPerPixel = System.Drawing.Image.GetPixelFormatSize(bitmap.PixelFormat);
      // Formats under 24 bits per pixel, such as indexed ones, are rejected before any lock is
      // taken.
      if (BitsPerPixel < 24)
        throw new System.NotSupportedException("Must provide a 24 or 32 bit bitmap");

      m_bitmap = bitmap;
      // The whole bitmap stays locked in its own pixel format until Dispose, and it cannot be
      // locked again meanwhile.
      m_bitmap_data = m_bitmap.LockBits(
          System.Drawing.Rectangle.FromLTRB(0, 0, m_bitmap.Width, m_bitmap.Height),
          System.Drawing.Imaging.ImageLockMode.ReadWrite,
          m_bitmap.PixelFormat);
      m_ptr_lock_bits = (byte*)m_bitmap_data.Scan0.ToPointer();

      PixelSize = BitsPerPixel / 8;
      int stride = m_bitmap_data.Stride;
      LineLength = (stride < 0) ? -stride : stride;
      TopDown = (m_bitmap_data.Stride > 0);
    }

    public unsafe void Dispose()
    {
      // Unlocks once and clears the fields, so a second call does nothing.
      if (m_bitmap != null)
      {
        if (m_bitmap_data != null)
          m_bitmap.UnlockBits(m_bitmap_data);

        m_bitmap = null;
        m_bitmap_data = null;
        m_ptr_lock_bits = null;
      }
    }

    private unsafe byte* Pixel(int x, int y)
    {
      // Byte offset from the locked base: with 32-bit pixels and a 400-byte line, pixel (3, 2) is
      // at 2 * 400 + 4 * 3 = 812.
      return m_ptr_lock_bits + (y * LineLength + PixelSize * x);
    }

    public bool CopyFrom(System.Drawing.Bitmap bitmap)
    {
      // Sizes must match; otherwise no pixels are touched.
      if (bitmap.Size != m_bitmap.Size)
        return false;

      // The source gets its own iterator, which locks it for the copy and unlocks it when the
      // using block ends; a source under 24 bits per pixel makes that constructor throw.
      using (var bitmapRawBitsIterator = new BitmapRawBitsIterator(bitmap))
      {
        return bitmapRawBitsIterator.Iterate(new BitIterator(CopyFromHelper), null);
      }
    }

    private bool IsTransparentBitIterator(
      int x, int y, int height,
      bool top_down, bool has_alpha,
      ref byte r, ref byte g, ref byte b, ref byte a,
      object data)
    {
      // The first visible pixel, or any pixel when the format has no alpha, settles the answer as
      // not transparent.
      if (!has_alpha || a > 0)
      {
        m_is_transparent = 0;
        return false; // exit loop
      }
      return true;
    }

    public System.Drawing.Bitmap Bitmap
    {
      get { return m_bitmap; }
    }

    /// <summary>
    /// The cache field is -1 until computed, 0 once a visible pixel is found and 1 when the scan
    /// finds none; the cached answer does not follow later pixel changes.
    /// </summary>
    public bool IsTransparent
    {
      get
      {
        if (m_is_transparent < 0)
          Iterate(new BitIterator(IsTransparentBitIterator), null);
        // The scan ran without the callback ever setting 0, so every pixel had zero alpha.
        if (m_is_transparent < 0)
          m_is_transparent = 1;
        return (m_is_transparent > 0);
      }
    }
  }
}
