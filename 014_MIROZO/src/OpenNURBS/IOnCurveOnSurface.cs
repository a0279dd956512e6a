/*
 * Declares a curve interface that adds only a Dimension query to IOnCurve.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnCurveOnSurface : IOnCurve
  {
    int Dimension();
  }
}
