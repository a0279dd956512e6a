/*
 * Read-only cone defined by a plane, height and radius, with queries for base and apex points,
 * axis and angle, evaluation by radial and height parameters, closest-point search and conversion
 * to NURBS or revolution surface form.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Cone for equivalent functionality") ]
  public interface IOnCone
  {
    IOnPlane plane
    {
      get;
    }

    double height
    {
      get;
    }

    double radius
    {
      get;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    On3dPoint BasePoint();
    IOn3dPoint ApexPoint();

    IOn3dVector Axis();
    double AngleInRadians();
    double AngleInDegrees();

    On3dPoint PointAt(double radial_parameter, double height_parameter);

    On3dVector NormalAt(double radial_parameter, double height_parameter);

    OnCircle CircleAt(double height_parameter);

    OnLine LineAt(double radial_parameter);

    On3dPoint ClosestPointTo(IOn3dPoint arg1);

    /// <summary>
    /// This overload hands back the closest point's parameters through the two ref arguments
    /// instead of a point.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint point, [In, Out] ref double radial_parameter, [In, Out] ref double height_parameter);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetNurbForm([In, Out] ref OnNurbsSurface arg1);

    OnRevSurface RevSurfaceForm();

    OnRevSurface RevSurfaceForm(OnRevSurface srf);
  }
}
