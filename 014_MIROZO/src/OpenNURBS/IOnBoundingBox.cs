/*
 * Declares the contract for a box held as a min and max point. It offers corners, validity and
 * degeneracy tests, containment, closest and farthest points, distances to planes, lines, points
 * and other boxes, line intersection, inclusion and disjointness. Many lookups return new
 * On3dPoint values, while the Get* box and line queries fill points passed by ref and return a
 * status.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.BoundingBox for equivalent functionality")]
  public interface IOnBoundingBox
  {
    IOn3dPoint m_min { get; }
    IOn3dPoint m_max { get; }

    int IsVisible(IOnXform bbox2c);
    On3dPoint Min();
    On3dPoint Max();
    On3dVector Diagonal();
    On3dPoint Center();
    On3dPoint Corner(int x_index, int y_index, int z_index);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetCorners(ref On3dPointArray box_corners);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    /// <summary>
    /// IsDegenerate returns an int rather than a bool, and one overload takes an explicit
    /// tolerance.
    /// </summary>
    int IsDegenerate();

    int IsDegenerate(double tolerance);

    double Tolerance();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointIn(IOn3dPoint test_point);

    /// <summary>
    /// bStrictlyIn is itself marshaled as a one-byte bool, matching the return marshaling.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointIn(IOn3dPoint test_point, [MarshalAs(UnmanagedType.U1)] bool bStrictlyIn);

    On3dPoint ClosestPoint(IOn3dPoint test_point);

    /// <summary>
    /// MinimumDistanceTo and MaximumDistanceTo come in matching overload sets for a plane equation,
    /// a plane, a line, another box and a point.
    /// </summary>
    double MinimumDistanceTo(IOnPlaneEquation plane_equation);

    double MinimumDistanceTo(IOnPlane plane);

    double MinimumDistanceTo(IOnLine line);

    double MinimumDistanceTo(IOnBoundingBox other);

    double MinimumDistanceTo(IOn3dPoint P);

    double MaximumDistanceTo(IOnPlaneEquation plane_equation);

    double MaximumDistanceTo(IOnPlane plane);

    double MaximumDistanceTo(IOnLine line);

    double MaximumDistanceTo(IOnBoundingBox other);

    double MaximumDistanceTo(IOn3dPoint P);

    /// <summary>
    /// IsFartherThan takes the distance first, then the same kinds of target as the distance
    /// methods.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnBoundingBox other);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnPlaneEquation plane_equation);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnPlane plane);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnLine line);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOn3dPoint P);

    /// <summary>
    /// The box-to-box overload returns a bool with two points by ref, while the line overload below
    /// returns an int and gives a box point and two line parameters by ref.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOnBoundingBox arg1, ref On3dPoint arg2, ref On3dPoint arg3);

    int GetClosestPoint(IOnLine line, ref On3dPoint box_point, ref double t0, ref double t1);

    On3dPoint FarPoint(IOn3dPoint test_point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetFarPoint(IOnBoundingBox arg1, ref On3dPoint arg2, ref On3dPoint arg3);

    /// <summary>
    /// The Intersection overloads add ref parameters t0 and then t1, so a caller can ask for no
    /// line parameter, one, or both.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Intersection(IOnLine line);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Intersection(IOnLine line, ref double t0);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Intersection(IOnLine line, ref double t0, ref double t1);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Includes(IOnBoundingBox other);

    /// <summary>
    /// bProperSubSet is marshaled as one byte, like bStrictlyIn.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Includes(IOnBoundingBox other, [MarshalAs(UnmanagedType.U1)] bool bProperSubSet);

    double Volume();
    double Area();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDisjoint(IOnBoundingBox other_bbox);
  }
}
