// Stand-in for the CAD host's RhinoMath helpers.
using System;
namespace Rhino
{
  public static class RhinoMath
  {
    public const double UnsetValue = -1.23432101234321E+308;
    public const float UnsetSingle = -1.234321E+38f;
    public const double ZeroTolerance = 2.3283064365386963e-10;
    public const double SqrtEpsilon = 1.490116119385000000e-8;
    public const double DefaultAngleTolerance = Math.PI / 180.0;
    public static bool IsValidDouble(double x) => x != UnsetValue && !double.IsNaN(x) && !double.IsInfinity(x);
    public static bool IsValidSingle(float x) => x != UnsetSingle && !float.IsNaN(x) && !float.IsInfinity(x);
    public static double ToRadians(double degrees) => degrees * Math.PI / 180.0;
    public static double ToDegrees(double radians) => radians * 180.0 / Math.PI;
    public static double Clamp(double v, double lo, double hi) => v < lo ? lo : (v > hi ? hi : v);
    public static int Clamp(int v, int lo, int hi) => v < lo ? lo : (v > hi ? hi : v);
    public static bool EpsilonEquals(double x, double y, double epsilon) => Math.Abs(x - y) <= epsilon;
  }
}
