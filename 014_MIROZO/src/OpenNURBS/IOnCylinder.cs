/*
 * Declares read-only cylinder queries: validity, finiteness, axis, center and height, plus
 * circles, lines, points and normals at parameters. It also covers closest-point searches and
 * conversion to NURBS and revolved-surface forms.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Cylinder for equivalent functionality")]
  public interface IOnCylinder
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFinite();

    IOn3dVector Axis();
    IOn3dPoint Center();
    double GetHeight();

    OnCircle CircleAt(double linear_parameter);

    OnLine LineAt(double angular_parameter);

    On3dPoint PointAt(double arg1, double arg2);

    On3dPoint NormalAt(double arg1, double arg2);

    On3dPoint ClosestPointTo(IOn3dPoint arg1);

    /// <summary>
    /// This bool overload reports success and returns two parameters through ref doubles instead of
    /// a point.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint arg1, ref double arg2, ref double arg3);

    int GetNurbForm(ref OnNurbsSurface arg1);

    OnRevSurface RevSurfaceForm();

    OnRevSurface RevSurfaceForm(OnRevSurface srf);
    
    IOnCircle circle { get; }

	/// <summary>
	/// IndexerName makes this getter-only int indexer appear as height rather than Item to
	/// languages that use the named property.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("height")]
    double this[int index1] { get; }
	}
}
