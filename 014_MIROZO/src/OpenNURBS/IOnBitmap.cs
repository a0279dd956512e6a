/*
 * Extends IOnObject with read-only bitmap identity (id, index, name, file name) and size queries
 * such as width, height, bits per pixel, scan size and image size.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete()]
  public interface IOnBitmap : IOnObject
  {
    Guid m_bitmap_id { get; }
    int m_bitmap_index { get; }
    string m_bitmap_name { get; }
    string m_bitmap_filename { get; }
    int Width();
    int Height();
    int BitsPerPixel();
    int SizeofScan();
    int SizeofImage();
  }
}
