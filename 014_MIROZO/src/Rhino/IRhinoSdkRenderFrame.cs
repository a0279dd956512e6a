/*
 * Declares an obsolete render-frame interface exposing a view, an image size and its render.
 */
using System.Drawing;
using MIROZO.OpenNURBS;


using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoSdkRenderFrame
  {
    IOn3dmView View();
    Size ImageSize();
    MRhinoSdkRender RhinoRender();
  }
}
