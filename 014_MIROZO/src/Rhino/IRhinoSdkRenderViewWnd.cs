/*
 * Declares an obsolete render-window interface whose single member returns a view.
 */
using MIROZO.OpenNURBS;


using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoSdkRenderViewWnd
  {
    IOn3dmView View();
  }
}
