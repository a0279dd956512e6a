using System;

namespace MIROZO.OpenNURBS.ValueTypes
{
  /// <summary>A 3D vector of doubles, the value counterpart of On3dVector.</summary>
  [Serializable]
  public struct Vector3d
  {
    public double X, Y, Z;
    public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
  }

  /// <summary>A 2D point of doubles.</summary>
  [Serializable]
  public struct Point2d
  {
    public double X, Y;
    public Point2d(double x, double y) { X = x; Y = y; }
  }

  /// <summary>A 3D point of floats.</summary>
  [Serializable]
  public struct Point3f
  {
    public float X, Y, Z;
    public Point3f(float x, float y, float z) { X = x; Y = y; Z = z; }
  }

  /// <summary>A parameter interval from T0 to T1.</summary>
  [Serializable]
  public partial struct Interval
  {
    public double T0, T1;
    public Interval(double t0, double t1) { T0 = t0; T1 = t1; }
  }
}

namespace MIROZO.OpenNURBS.ValueTypes
{
  /// <summary>A 2D point of floats.</summary>
  [Serializable]
  public struct Point2f { public float X, Y; public Point2f(float x, float y) { X = x; Y = y; } }

  /// <summary>A homogeneous 4D point.</summary>
  [Serializable]
  public struct Point4d { public double X, Y, Z, W; public Point4d(double x, double y, double z, double w) { X = x; Y = y; Z = z; W = w; } }

  /// <summary>A line from one point to another.</summary>
  [Serializable]
  public struct Line { public Point3d From, To; public Line(Point3d from, Point3d to) { From = from; To = to; } }

  /// <summary>An axis-aligned box given by its corners.</summary>
  [Serializable]
  public struct BoundingBox { public Point3d Min, Max; public BoundingBox(Point3d min, Point3d max) { Min = min; Max = max; } }

  /// <summary>A 4x4 transformation matrix, row by row.</summary>
  [Serializable]
  public struct Xform { public double M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33; }
}

namespace MIROZO.OpenNURBS.ValueTypes
{
  public partial struct Interval
  {
    /// <summary>Copies a native ON_Interval (two doubles).</summary>
    internal unsafe Interval(IntPtr pInterval) { T0 = ((double*)pInterval)[0]; T1 = ((double*)pInterval)[1]; }
  }
}
