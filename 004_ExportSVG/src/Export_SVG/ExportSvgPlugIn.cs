/*
 * Adds an SVG entry to Rhino's export file types and, when that type is chosen, exports one page
 * as SVG. It shows Rhino's native print-export dialog to collect page settings and captures that
 * single page setup to SVG XML. The XML is then saved to the chosen path. The dialog returns a
 * native array that this code frees with CRhinoPrintInfoArray_Delete on every path after it is
 * created.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.FileIO;
using Rhino.Geometry;
using Rhino.PlugIns;
using Rhino.UI;
using System.Runtime.InteropServices;

namespace Export_SVG
{
  public class ExportSvgPlugIn : FileExportPlugIn
  {
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static IntPtr RhinoPrintExportDialog_Show([MarshalAs(UnmanagedType.LPWStr)] string title, [MarshalAs(UnmanagedType.U1)] bool exportSelected);
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static IntPtr CRhinoPrintInfoArray_New();
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static void CRhinoPrintInfoArray_Delete(IntPtr p);
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static int CRhinoPrintInfoArray_Count(IntPtr p);
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static IntPtr CRhinoPrintInfoArray_Item(IntPtr p, int index);
    [DllImport("rhcommon_c", CallingConvention = CallingConvention.Cdecl)]
    extern internal static void CRhinoPrintInfo_PageSize(IntPtr constPrintInfo, ref int pageWidth, ref int pageHeight, ref double dpi, ref int cropLeft, ref int cropTop, ref int cropRight, ref int cropBottom);

    /// <summary>
    /// Returns a list with one entry, mapping the "svg" extension to this exporter.
    /// </summary>
    protected override FileTypeList AddFileTypes(FileWriteOptions options)
    {
      FileTypeList types = new FileTypeList();
      types.AddFileType("Scalable Vector Graphics (*.svg)", "svg");
      return types;
    }

    protected override WriteFileResult WriteFile(string filename, int index, RhinoDoc doc, FileWriteOptions options)
    {
      // The dialog title goes through Rhino localization, and the dialog is limited to selected
      // objects when the export was started that way. A zero pointer means no settings came back,
      // which is reported as a cancel.
      IntPtr pPrintInfoArray = RhinoPrintExportDialog_Show(Localization.LocalizeString("Export SVG", 1), options.WriteSelectedObjectsOnly);
      if (IntPtr.Zero == pPrintInfoArray)
        return WriteFileResult.Cancel;
      // Only exactly one print setup can be written to one file, so zero or several free the array
      // and fail.
      if (CRhinoPrintInfoArray_Count(pPrintInfoArray) != 1)
      {
        CRhinoPrintInfoArray_Delete(pPrintInfoArray);
        return WriteFileResult.Failure;
      }

      // Wraps the first native print info as ViewCapture settings and renders them to an SVG XML
      // document.
      var xml = ViewCapture.CaptureToSvg(Rhino.Runtime.Interop.ViewCaptureFromPointer(CRhinoPrintInfoArray_Item(pPrintInfoArray, 0)));
      if (xml == null)
      {
        CRhinoPrintInfoArray_Delete(pPrintInfoArray);
        return WriteFileResult.Failure;
      }

      CRhinoPrintInfoArray_Delete(pPrintInfoArray);
      xml.Save(filename);

      return WriteFileResult.Success;
    }
  }
}
