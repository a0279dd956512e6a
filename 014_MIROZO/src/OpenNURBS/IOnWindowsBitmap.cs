/*
 * Extends IOnBitmap with writing to a binary archive passed by ref in either compressed or
 * uncompressed form. It adds the palette colour count and palette size, a colour lookup for the
 * pixel at (i, j), and a contiguity test.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnWindowsBitmap : IOnBitmap
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool WriteCompressed(ref OnBinaryArchive arg1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool WriteUncompressed(ref OnBinaryArchive arg1);
    int PaletteColorCount();
    int SizeofPalette();
    OnColor Pixel(int i, int j);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsContiguous();
  }
}
