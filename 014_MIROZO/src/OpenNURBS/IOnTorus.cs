/*
 * Read-only view of a torus given by a plane and major and minor radii. Its methods return major
 * and minor circles, the centre and axis, the points and normals at a pair of angles, and closest
 * points. It also converts the torus to NURBS or revolution surface form.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Torus for equivalent functionality")]
  public interface IOnTorus
  {
    IOnPlane plane { get; }
    double major_radius { get; }
    double minor_radius { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);
    /// <summary>
    /// The Radians and Degrees variants take the same angle in different units; a major circle is
    /// picked by a minor angle, and a minor circle by a major angle.
    /// </summary>
    OnCircle MajorCircleRadians(double minor_angle_radians);
    OnCircle MajorCircleDegrees(double minor_angle_degrees);
    OnCircle MinorCircleRadians(double major_angle_radians);
    OnCircle MinorCircleDegrees(double major_angle_degrees);
    On3dPoint Center();
    On3dVector Axis();
    double MajorRadius();
    double MinorRadius();
    On3dPoint PointAt(double major_angle_radians, double minor_angle_radians);
    On3dVector NormalAt(double major_angle_radians, double minor_angle_radians);
    /// <summary>
    /// One overload returns the point itself; the other returns the two angles in radians through
    /// ref doubles, with a bool result.
    /// </summary>
    On3dPoint ClosestPointTo(IOn3dPoint test_point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint test_point, ref double major_angle_radians, ref double minor_angle_radians);
    /// <summary>
    /// GetNurbForm fills a ref OnNurbsSurface and returns an int rather than a bool.
    /// </summary>
    int GetNurbForm(ref OnNurbsSurface arg1);
    OnRevSurface RevSurfaceForm();
    /// <summary>
    /// This overload takes an existing OnRevSurface as srf, beside the parameterless form.
    /// </summary>
    OnRevSurface RevSurfaceForm(OnRevSurface srf);
  }
}
