/*
 * Obsolete extension of a UI bitmap contract that reports the last save name and lists the bitmap
 * file types.
 */
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoDib : MIROZO.UI.IRhinoUiDib
  {
    System.String LastSaveName();
    enum bitmap_file_type : uint
    {
      bmp_file_type = 0,
      jpg_file_type = 1,
      pcx_file_type = 2,
      png_file_type = 3,
      tga_file_type = 4,
      tif_file_type = 5,
      /// <summary>
      /// This is the largest uint value, set apart from the types numbered 0 to 5.
      /// </summary>
      unsupported_file_type = 4294967295
    }
  }
}
