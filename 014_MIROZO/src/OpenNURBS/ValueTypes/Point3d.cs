using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS.ValueTypes
{
  /// <summary>
  /// A 3d point or vector
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8, Size = 24)]
  public struct Point3d
  {
    #region Data Members
    /// <summary>
    /// X value of point
    /// </summary>
    public double X;
    /// <summary>
    /// Y value of point
    /// </summary>
    public double Y;
    /// <summary>
    /// Z value of point
    /// </summary>
    public double Z;
    #endregion
    #region Constructors
    /// <summary>
    /// Constructs a point from the coordinates of a 3f point
    /// </summary>
    /// <param name="point">3f point to copy</param>
    public Point3d(Point3f point)
    {
      // Each float is widened to double exactly, but a value such as 0.1f becomes
      // 0.100000001490116..., so it will not == new Point3d(0.1, ...).
      X = point.X;
      Y = point.Y;
      Z = point.Z;
    }
    /// <summary>
    /// Constructs a point from the coordinates of a 3d point
    /// </summary>
    /// <param name="point">3d point to copy</param>
    public Point3d(IOn3dPoint point)
    {
      // The source is an interface, so a null argument throws NullReferenceException here, before
      // any field is assigned.
      X = point.x;
      Y = point.y;
      Z = point.z;
    }
    /// <summary>
    /// Constructs a point from the components of a 3d vector
    /// </summary>
    /// <param name="vector">3d vector to copy</param>
    public Point3d(Vector3d vector)
    {
      X = vector.X;
      Y = vector.Y;
      Z = vector.Z;
    }
    /// <summary>
    /// Converts 2D point to 3D point with Z=0
    /// </summary>
    /// <param name="point"></param>
    public Point3d(Point2d point)
    {
      X = point.X;
      Y = point.Y;
      // A 2D point has no Z, so Z is fixed at 0 and the point lies in the XY plane.
      Z = 0.0;
    }
    /// <summary>
    /// Construct 3d point from the specified x, y and z parameters
    /// </summary>
    /// <param name="x">X value of the resulting point</param>
    /// <param name="y">Y value of the resulting point</param>
    /// <param name="z">Z value of the resulting point</param>
    public Point3d(double x, double y, double z)
    {
      X = (double)x;
      Y = (double)y;
      Z = (double)z;
    }
    #endregion
    #region Methods

    /// <summary>
    /// Converts this point into a string
    /// </summary>
    public override string ToString()
    {
      // Values are formatted with the current culture, so in cultures that use a comma as the
      // decimal separator the output is ambiguous, for example "(1,5,2,0,0)".
      return String.Format("({0},{1},{2})", X, Y, Z);
    }
    /// <summary>
    /// Multiplies a point by a scalar
    /// </summary>
    public static Point3d operator *(double t, Point3d point)
    {
      // Both operand orders are defined so that t * p and p * t give the same result.
      Point3d result;
      result.X = point.X * t;
      result.Y = point.Y * t;
      result.Z = point.Z * t;
      return result;
    }
    /// <summary>
    /// Multiplies a point by a scalar
    /// </summary>
    public static Point3d operator *(Point3d point, double t)
    {
      Point3d result;
      result.X = point.X * t;
      result.Y = point.Y * t;
      result.Z = point.Z * t;
      return result;
    }
    /// <summary>
    /// Divides a point by a scalar
    /// </summary>
    public static Point3d operator /(Point3d point, double t)
    {
      // Division by zero does not throw for doubles. A nonzero coordinate becomes ±Infinity and a
      // zero coordinate becomes NaN, so (0,1,0) / 0 gives (NaN, +Infinity, NaN).
      Point3d result;
      result.X = point.X / t;
      result.Y = point.Y / t;
      result.Z = point.Z / t;
      return result;
    }
    /// <summary>
    /// Uses the coordinates of point1 and adds the coordinates of point2 to determine the returned point.
    /// 
    /// </summary>
    /// <param name="point1">First point to add</param>
    /// <param name="point2">Second point to add</param>
    /// <returns>A new Point3d value which contains the addition of the two points.</returns>
    /// <example>
    /// Point3d P = Point3d.Origin + new Point3d(3,0,0);
    /// P will be (3,0,0)
    /// </example>
    /// <example>
    /// Point3d cameraLocation = new Point3d(4,5,6);
    /// Point3d P = cameraLocation + new Point3d(-3,0,0);
    /// P will be (1,5,6)
    /// </example>
    public static Point3d operator +(Point3d point1, Point3d point2)
    {
      Point3d result;
      result.X = point1.X + point2.X;
      result.Y = point1.Y + point2.Y;
      result.Z = point1.Z + point2.Z;
      return result;
    }
    /// <summary>
    /// Uses the coordinates of vector and adds the coordinates of point to determine the returned point.
    /// 
    /// </summary>
    /// <param name="vector">The vector to add</param>
    /// <param name="point">The point to add</param>
    /// <returns>A new Point3d value which contains the addition of the vector and the point.</returns>
    /// <example>
    /// Point3d P = new Vector3d(1, 2, 5) + new Point3d(1,2,0);
    /// P will be (2,4,5)
    /// </example>
    public static Point3d operator +(Vector3d vector, Point3d point)
    {
      Point3d result;
      result.X = vector.X + point.X;
      result.Y = vector.Y + point.Y;
      result.Z = vector.Z + point.Z;
      return result;
    }
    /// <summary>
    /// Uses the coordinates of vector and adds the coordinates of point to determine the returned point.
    /// 
    /// </summary>
    /// <param name="point">The point to add</param>
    /// <param name="vector">The vector to add</param>
    /// <returns>A new Point3d value which contains the addition of the vector and the point.</returns>
    /// <example>
    /// Point3d P = new Point3d(1, 2, 5) + new Vector3d(1,2,0);
    /// P will be (2,4,5)
    /// </example>
    public static Point3d operator +(Point3d point, Vector3d vector)
    {
      Point3d result;
      result.X = vector.X + point.X;
      result.Y = vector.Y + point.Y;
      result.Z = vector.Z + point.Z;
      return result;
    }
    /// <summary>
    /// Subtracts the coordinates of point2 from the coordinates of point1 and returns the difference as a vector
    /// 
    /// </summary>
    /// <param name="point1">The first point to subtract from</param>
    /// <param name="point2">The second point to subtract</param>
    /// <returns>A new Vector3d value which contains the difference of the two point.</returns>
    /// <example>
    /// Point3d camLocation = new Point3d(4,5,6);
    /// Point3d camFocus = new Point3d(3,6,5);
    /// Vector3d lookAt = camFocus - camLocation;
    /// lookAt will be a vector pointing from the camera location to the camera focus
    /// </example>
    public static Vector3d operator -(Point3d point1, Point3d point2)
    {
      // The difference of two points is returned as a Vector3d, not a Point3d, so point - point is
      // the displacement from point2 to point1. For example, (3,6,5) - (4,5,6) gives (-1,1,-1).
      Vector3d result;
      result.X = (point1.X - point2.X);
      result.Y = (point1.Y - point2.Y);
      result.Z = (point1.Z - point2.Z);
      return result;
    }
    /// <summary>
    /// Subtracts the coordinates of vector from the coordinates of point and returns the difference as a point.
    /// 
    /// </summary>
    /// <param name="point">The point to subtract from</param>
    /// <param name="vector">The vector to subtract</param>
    /// <returns>A new Point3d value which contains the difference of the vector and the point.</returns>
    public static Point3d operator -(Point3d point, Vector3d vector)
    {
      // Subtracting a vector gives a point, which keeps point arithmetic closed. For example,
      // (4,5,6) - (1,1,1) gives (3,4,5).
      Point3d result;
      result.X = (point.X - vector.X);
      result.Y = (point.Y - vector.Y);
      result.Z = (point.Z - vector.Z);
      return result;
    }
    /// <summary>
    /// Determines whether two points are equal.
    /// 
    /// </summary>
    /// <param name="point">Point to compare.</param><param name="other">Point to compare with.</param>
    /// <returns>True if the X, Y, Z coordinate values of point and other are equal to each other, otherwise false</returns>
    /// <example>
    /// Point3d a = new Point3d(4,3,5);
    /// Point3d b = new Point3d(4,3,5);
    /// bool bIsEqual = (a == b);
    /// bIsEqual == true.
    /// </example>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(Point3d point, Point3d other)
    {
      // The comparison is exact with no tolerance, so two points that differ only by rounding, for
      // example 0.1 + 0.2 against 0.3, are unequal. If any coordinate is NaN, == is false and !=
      // is true, even when a point is compared with itself.
      return (point.X == other.X && point.Y == other.Y && point.Z == other.Z);
    }
    /// <summary>
    /// Determines whether two points are not equal.
    /// 
    /// </summary>
    /// <param name="point">Point to compare.</param><param name="other">Point to compare with.</param>
    /// <returns>True if the X, Y, Z coordinate values of point and other are not equal to each other, otherwise false</returns>
    /// <example>
    /// Point3d a = new Point3d(4,3,5);
    /// Point3d b = new Point3d(1,2,3);
    /// bool bIsNotEqual = (a != b);
    /// bIsNotEqual == true;
    /// 
    /// Point3d c = new Point3d(1,2,3);
    /// bool bIsEqual = (b != c);
    /// bIsEqual == false;
    /// </example>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(Point3d point, Point3d other)
    {
      // This is written out separately rather than as !(point == other), and it still mirrors ==
      // exactly, including the NaN case. Any change to one operator must be made to the other.
      return point.X != other.X || point.Y != other.Y || point.Z != other.Z;
    }
#endregion
#region Properties
    /// <summary>
    /// Pseudo-array access to the values of this point.
    /// 
    /// </summary>
    public double this[int index]
    {
      get
      {
        // Any index above 2 reads Z and any index below 1, negative included, reads X, so an
        // out-of-range index never throws. For example, this[7] returns Z and this[-3] returns X.
        return (double)((index > 0) ? ((index >= 2) ? ((double)Z) : ((double)Y)) : ((double)X));
      }
      set
      {
        // The setter is stricter than the getter: only 0, 1 and 2 write, and any other index is
        // silently ignored, so this[7] = v changes nothing even though this[7] reads Z.
        if (0 == index)
          X = value;
        else if (1 == index)
          Y = value;
        else
        {
          if (2 != index)
            return;
          Z = value;
        }
      }
    }
    /// <summary>
    /// Returns a Point3d struct set to Point3d(0,0,0)
    /// 
    /// </summary>
    public static Point3d Origin
    {
      get
      {
        // All three fields are assigned one by one because a local struct must be fully assigned
        // before it can be returned. This gives the same value as default(Point3d).
        Point3d result;
        result.X = 0;
        result.Y = 0;
        result.Z = 0;
        return result;
      }
    }
    /// <summary>
    /// Returns a Point3d struct set to Point3d(-1.23432101234321E+308, -1.23432101234321E+308, -1.23432101234321E+308)
    /// 
    /// </summary>
    public static Point3d Unset
    {
      get
      {
        Point3d result;
        // Unset is a sentinel, not a real coordinate. Because == compares exactly, p ==
        // Point3d.Unset holds only when all three values are bit-for-bit this constant. Arithmetic
        // on Unset gives ordinary-looking values that no longer compare equal to it.
        result.X = -1.23432101234321E+308;
        result.Y = -1.23432101234321E+308;
        result.Z = -1.23432101234321E+308;
        return result;
      }
    }
#endregion
#region Static Methods
    /// <summary>
    /// Sets the X, Y, and Z coordinates of the point to the X, Y and Z coordinates of sourcePoint.
    /// 
    /// </summary>
    /// <param name="point">The point to set.</param><param name="sourcePoint">A source point of coordinates</param>
    public static void Set(ref Point3d point, IOn3dPoint sourcePoint)
    {
      // Because point is passed by ref, a null sourcePoint throws on this first line and leaves
      // point unchanged.
      point.X = (double)sourcePoint.x;
      point.Y = (double)sourcePoint.y;
      point.Z = (double)sourcePoint.z;
    }
        /// <summary>
        /// Sets the X, Y, and Z coordinates of the point object to the specified coordinates.
        /// 
        /// </summary>
        /// <param name="point">The point to set.</param>
        /// <param name="x">X coordinate value</param><param name="y">Y coordinate value.</param><param name="z">Z coordinate value.</param>
        public static void Set(ref Point3d point, double x, double y, double z)
        {
            point.X = x;
            point.Y = y;
            point.Z = z;
        }
        #endregion
    }
}
