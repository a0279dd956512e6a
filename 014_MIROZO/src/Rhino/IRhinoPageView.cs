/*
 * Declares an obsolete page view interface, built on the view interface, that queries the active
 * detail, the detail objects, the paper size, the pixels per inch and the page number.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.Display.RhinoPageView for equivalent functionality")]
  public interface IRhinoPageView : IRhinoView
  {
    Guid ActiveDetailObject();
    int GetDetailViewObjects(out MRhinoDetailViewObject[] details);
    /// <summary>
    /// Width and height come back through ref parameters, and the units argument picks the unit
    /// system.
    /// </summary>
    void GetPaperSize(OpenNURBS.IOn.unit_system units, ref double width, ref double height);
    double GetPixelsPerInch();
    int GetPageNumber();
    double GetLinetypeDrawScaleFactor();
  }
#pragma warning restore 1591
}
