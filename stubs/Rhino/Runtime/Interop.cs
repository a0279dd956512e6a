// Stand-in for the CAD host's interop helpers: a view capture made from a native print-info page.
using System;
using System.Runtime.InteropServices;
using Rhino.Display;
namespace Rhino.Runtime
{
  public static partial class Interop
  {
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    static extern void CRhinoPrintInfo_PageSize(IntPtr constPrintInfo, ref int pageWidth, ref int pageHeight, ref double dpi, ref int cropLeft, ref int cropTop, ref int cropRight, ref int cropBottom);

    public static ViewCapture ViewCaptureFromPointer(IntPtr ptrViewCapture)
    {
      if (ptrViewCapture == IntPtr.Zero) return null;
      int w = 0, h = 0, l = 0, t = 0, r = 0, b = 0;
      double dpi = 0;
      CRhinoPrintInfo_PageSize(ptrViewCapture, ref w, ref h, ref dpi, ref l, ref t, ref r, ref b);
      return new ViewCapture { Width = r - l, Height = b - t };
    }
  }
}
