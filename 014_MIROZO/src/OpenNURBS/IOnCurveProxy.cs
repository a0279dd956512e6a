/*
 * Declares accessors for a proxied curve, its domain and a reversed flag. It also declares two
 * parameter conversions that each take and return one double.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.CurveProxy for equivalent functionality")]
  public interface IOnCurveProxy : IOnCurve
  {
    IOnCurve ProxyCurve();

    OnInterval ProxyCurveDomain();

    [return: MarshalAs(UnmanagedType.U1)]
    bool ProxyCurveIsReversed();

    double RealCurveParameter(double t);

    double ThisCurveParameter(double real_curve_parameter);

    int Dimension();
  }
}
