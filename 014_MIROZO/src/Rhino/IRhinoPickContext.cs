using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using MIROZO.OpenNURBS;
using On = MIROZO.OpenNURBS.ValueTypes;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.Input.Custom.PickCustom for equivalent functionality")]
  public interface IRhinoPickContext
  {
    public enum pick_style {
    ///<summary>
    ///Don't pick object.
    ///</summary>
    no_pick=0,
    ///<summary>
    ///Pick the object closest to the pick cursor.
    ///</summary>
    point_pick=1,
    ///<summary>
    ///Pick objects completely inside the bounding rectangle
    ///calcuated from the mouse cursor position between the
    ///first and second MouseUp events.
    ///</summary>
    window_pick=2,
    ///<summary>
    ///Pick objects completely or partially inside the bounding
    ///rectangle calcuated from the mouse cursor position
    ///between the first and second MouseUp events.
    ///</summary>
    crossing_pick=3,
    }

    public enum pick_mode {
    ///<summary>
    ///Pick objects by their wireframe appearences in the viewport.
    ///</summary>
    wireframe_pick=1,
    ///<summary>
    ///Pick objects by their shaded appearences in the viewport.
    ///</summary>
    shaded_pick=2,
    }

    // For RhinoCommon. Property getters.
    IRhinoPickContext.pick_style Style { get; }
    /// <summary>
    /// Read-only view of the pick settings, exposed for RhinoCommon.
    /// </summary>
    IRhinoPickContext.pick_mode Mode { get; }
    IRhinoView View { get; }
    On.Line PickChord { get; }
    IOnClippingRegion PickRegion { get; }
    /// <summary>
    /// Boolean results are marshalled as one byte (U1) to match the native bool.
    /// </summary>
    bool SetClippingPlanes { [return: MarshalAs(UnmanagedType.U1)]get; }
    On.Xform ModelXform { get; }
    bool ModelXformIsIdentity { [return: MarshalAs(UnmanagedType.U1)]get; }
    /// <summary>
    /// The determinant is exposed along with the transform, so callers can check whether the model
    /// transform can be inverted before they use it.
    /// </summary>
    double ModelXformDeterminant { get; }
    bool SkipSelected { [return: MarshalAs(UnmanagedType.U1)]get; }
    bool SkipUnselected { [return: MarshalAs(UnmanagedType.U1)]get; }
    IRhinoGetObject RhGetObject { get; }
    bool PickGroups { [return: MarshalAs(UnmanagedType.U1)]get; }
    bool SubSelect { [return: MarshalAs(UnmanagedType.U1)]get; }

    /* Description:
      Determine if an object is an acceptable inquiry/pick candidate by
      checking it's selection and layer status.
    */
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAcceptableCandidate(
      IRhinoObject @object,
    [MarshalAs(UnmanagedType.U1)] bool ignoreSelectionState,
    [MarshalAs(UnmanagedType.U1)] bool ignoreLayerLocking,
    [MarshalAs(UnmanagedType.U1)] bool ignoreLayerVisibility);
    // The object's geometry is not inspected. You can check this yourself for
    // injected/custom objects if you wish and do your own pick test.

    // === Per-shape quick tests. ===
    // These tests are useful for limiting the amount of work you need to do. You must
    // check ModelXformIsIdentity() to see if the call can safely be used. These functions
    // are meant to be called multiple times.  They just set data based on what was hit. None
    // of the information is sorted into hit order.
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickBox(On.BoundingBox bbox, ref bool boxInsidePickFrustum);
    /// <summary>
    /// Depth and distance are returned by reference, so callers can compare multiple hits across
    /// calls and sort them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickPoint(On.Point3d point, ref double depth, ref double distance);
    /// <summary>
    /// point_index reports which cloud point was hit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickPointCloud(IArrayOn3dPoint points, ref int point_index, ref double depth, ref double distance);
    /// <summary>
    /// t is the parameter on the line at the hit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickLine(On.Line line, ref double t, ref double depth, ref double distance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickBezier(IOnBezierCurve bezier_curve, ref double t, ref double depth, ref double distance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickNurbsCurve(IOnNurbsCurve nurbs_curve, ref double t, ref double depth, ref double distance);

    /// <summary>
    /// pick_style is passed as an int, not as the pick_style enum.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickMesh(
      IOnMesh   mesh,
      int       pick_style,
      ref On.Point3d  hit_point,
      ref On.Point2d  hit_srf_uv,
      ref On.Point2d  hit_tex_st,
      ref double      depth,
      ref double      distance,
      ref int         vef_flag, // 0 = pick point, 1 = pick edge, 2 = pick face
      ref int         vef_index // vertex/edge/face index
      );

    /// <summary>
    /// Lights have their own pick test because they are not drawn as ordinary curve or mesh
    /// geometry.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool PickLight(
      IOnLight  light,
      ref On.Point3d hit_point,
      ref double     depth,
      ref double     distance
      );
#pragma warning restore 1591
  }
}
