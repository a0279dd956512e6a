/*
 * Declares read-only interfaces over geometry, rendering, plug-in and archive objects, built only
 * from get-only properties, indexers and query or serialization methods. Every interface carries
 * Obsolete, so each use raises a compiler warning, and several messages name a Rhino.Geometry type
 * to use instead. Many boolean results and parameters are marshalled as UnmanagedType.U1, so they
 * cross an interop boundary as one byte. Some interfaces extend others, and use new to redeclare
 * inherited members with the same signature.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnObjRefEvaluationParameter
  {
    /// <summary>
    /// Read-only, so callers can inspect the evaluation parameter but cannot change it through this
    /// interface.
    /// </summary>
    int m_t_type { get; }
    /// <summary>
    /// Indexed access to m_t goes through this method, while m_s uses an indexer.
    /// </summary>
    double get_m_t(int index1);
    /// <summary>
    /// IndexerName renames the indexer from the default Item to m_s, so languages without indexer
    /// syntax see the accessor as get_m_s.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_s")]
    IOnInterval this[int index1] { get; }
    IOnCOMPONENT_INDEX m_t_ci { get; }
    /// <summary>
    /// MarshalAs on the return value sends the result as a single byte rather than a wider boolean
    /// type.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);
  }

  [Obsolete]
  public interface IOnObjRef_IRefID
  {
    Guid m_iref_uuid { get; }
    IOnXform m_iref_xform { get; }
    Guid m_idef_uuid { get; }
    int m_idef_geometry_index { get; }
    IOnXform m_geometry_xform { get; }
    IOnCOMPONENT_INDEX m_component_index { get; }
    IOnObjRefEvaluationParameter m_evp { get; }
    /// <summary>
    /// Same one-byte boolean return and by-ref archive as the evaluation parameter's Write.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);
  }

  [Obsolete]
  public interface IOnObjectRenderingAttributes : IOnRenderingAttributes
  {
    IArrayOnMappingRef m_mappings { get; }
    /// <summary>
    /// The return attribute sits on the getter, because a property declaration cannot carry a
    /// return attribute itself.
    /// </summary>
    bool m_bCastsShadows { [return: MarshalAs(UnmanagedType.U1)] get; }
    bool m_bReceivesShadows { [return: MarshalAs(UnmanagedType.U1)] get; }
    bool m_bReserved1 { [return: MarshalAs(UnmanagedType.U1)] get; }
    bool m_bReserved2 { [return: MarshalAs(UnmanagedType.U1)] get; }
    /// <summary>
    /// The parameter type differs from the base Compare, which takes IOnRenderingAttributes, so
    /// this is an overload and needs no new.
    /// </summary>
    int Compare(IOnObjectRenderingAttributes other);
    /// <summary>
    /// new redeclares the base Write with an identical signature, and one public implementing
    /// method can satisfy both declarations.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    new bool Write(ref OnBinaryArchive archive);
    /// <summary>
    /// Like Write, this hides the inherited IsValid of the same signature.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    new bool IsValid(OnTextLog text_log);
    /// <summary>
    /// The plug-in id is passed by ref.
    /// </summary>
    IOnMappingRef MappingRef(ref Guid plugin_id);
    /// <summary>
    /// The two MappingChannel overloads differ only in the second argument: a Guid by ref or an
    /// integer channel id.
    /// </summary>
    IOnMappingChannel MappingChannel(ref Guid plugin_id, ref Guid mapping_id);
    IOnMappingChannel MappingChannel(ref Guid plugin_id, int mapping_channel_id);
  }

  [Obsolete]
  public interface IOnOffsetSurface : IOnSurfaceProxy
  {
    /// <summary>
    /// The same BaseSurface query is also declared on IOnOffsetSurfaceFunction, and OffsetFunction
    /// returns that interface.
    /// </summary>
    IOnSurface BaseSurface();
    IOnOffsetSurfaceFunction OffsetFunction();
  }

  [Obsolete]
  public interface IOnOffsetSurfaceFunction
  {
    IOnSurface BaseSurface();
    [return: MarshalAs(UnmanagedType.U1)]
    bool SideTangency(int side);
    /// <summary>
    /// Gives the count for the index i taken by OffsetSurfaceParameter and OffsetDistance.
    /// </summary>
    int OffsetPointCount();
    On2dPoint OffsetSurfaceParameter(int i);
    double OffsetDistance(int i);
    double DistanceAt(double s, double t);
    [return: MarshalAs(UnmanagedType.U1)]
    bool EvaluateDistance(double s, double t, int num_der, out double[] value);
    On3dPoint PointAt(double s, double t);
  }

  [Obsolete]
  public interface IOnOffsetSurfaceValue
  {
    double SParameter { get; }
    double m_t { get; }
    double m_distance { get; }
    double m_radius { get; }
    int m_index { get; }

  }

  /// <summary>
  /// The Obsolete message gives the replacement type, and it appears in the compiler warning.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Plane for equivalent functionality")]
  public interface IOnPlane
  {
    IOn3dPoint origin { get; }
    IOn3dVector xaxis { get; }
    IOn3dVector yaxis { get; }
    IOn3dVector zaxis { get; }
    /// <summary>
    /// Exposes the plane equation as an IOnPlaneEquation, which is declared further down.
    /// </summary>
    IOnPlaneEquation plane_equation { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    IOn3dPoint GetOrigin();
    IOn3dVector GetXaxis();
    IOn3dVector GetYaxis();
    IOn3dVector Normal();
    On3dPoint PointAt(double u, double v, double w);
    On3dPoint PointAt(double u, double v);
    OnLine IsoLine(int dir, double c);
    double DistanceTo(IOn3dPoint point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetDistanceToBoundingBox(IOnBoundingBox box, ref double min, ref double max);
    On3dPoint ClosestPointTo(IOn3dPoint point);
    /// <summary>
    /// This overload returns the plane parameters through u and v instead of returning a point.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint world_point, ref double u, ref double v);
  }

  [Obsolete]
  public interface IOnPlaneEquation
  {
    double PlaneConstant { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    double ValueAt(double x, double y, double z);
    /// <summary>
    /// Overloads are picked by the static type of the argument, so an object typed as more than one
    /// of these interfaces needs a cast.
    /// </summary>
    double ValueAt(IOn3dVector P);
    double ValueAt(IOn4dPoint P);
    double ValueAt(IOn3dPoint P);
    On3dPoint ClosestPointTo(IOn3dPoint point);
    /// <summary>
    /// The Minimum and Maximum families each take a surface leaf box, a curve leaf box or a
    /// bounding box.
    /// </summary>
    double MinimumValueAt(IOnSurfaceLeafBox srfleafbox);
    double MinimumValueAt(IOnCurveLeafBox crvleafbox);
    double MinimumValueAt(IOnBoundingBox bbox);
    double MaximumValueAt(IOnSurfaceLeafBox srfleafbox);
    double MaximumValueAt(IOnCurveLeafBox crvleafbox);
    double MaximumValueAt(IOnBoundingBox bbox);
  }

  [Obsolete("See Rhino.Geometry.PlaneSurface for equivalent functionality")]
  public interface IOnPlaneSurface : IOnSurface
  {
    IOnPlane m_plane { get; }
    int Dimension();
    /// <summary>
    /// dir selects the direction whose extents are returned as an OnInterval.
    /// </summary>
    OnInterval Extents(int dir);
  }

  [Obsolete]
  public interface IOnPlugInRef
  {
    Guid m_plugin_id { get; }
    int m_plugin_type { get; }
    int m_plugin_platform { get; }
    int m_plugin_sdk_version { get; }
    int m_plugin_sdk_service_release { get; }
    /// <summary>
    /// The plug-in descriptors are all plain strings with getters only.
    /// </summary>
    string m_plugin_name { get; }
    string m_plugin_version { get; }
    string m_plugin_filename { get; }

    /// <summary>
    /// The developer details are grouped here as strings and are read-only like the rest.
    /// </summary>
    string m_developer_organization { get; }
    string m_developer_address { get; }
    string m_developer_country { get; }
    string m_developer_phone { get; }
    string m_developer_email { get; }
    string m_developer_website { get; }
    string m_developer_updateurl { get; }
    string m_developer_fax { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive file);
    /// <summary>
    /// The text log is passed by ref, unlike the IsValid methods, which take OnTextLog by value.
    /// </summary>
    void Dump(ref OnTextLog text_log);
  }

  [Obsolete("See Rhino.Geometry.Point for equivalent functionality")]
  public interface IOnPoint : IOnGeometry
  {
    IOn3dPoint point { get; }

  }

  [Obsolete("See Rhino.Geometry.PointCloud for equivalent functionality")]
  public interface IOnPointCloud : IOnGeometry
  {
    IOn3dPointArray m_P { get; }
    IArrayOn3dVector m_N { get; }
    IArrayOnColor m_C { get; }
    IArraybool m_H { get; }
    int m_hidden_count { get; }
    IOnPlane m_plane { get; }
    IOnBoundingBox m_bbox { get; }
    uint m_flags { get; }
    /// <summary>
    /// Looks a point up by component index rather than by integer position.
    /// </summary>
    On3dPoint Point(IOnCOMPONENT_INDEX ci);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref int closest_point_index);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetClosestPoint(IOn3dPoint P, ref int closest_point_index, double maximum_distance);
    int PointCount();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsOrdered();
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasPlane();
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasPointNormals();
    [return: MarshalAs(UnmanagedType.U1)]
    bool HasPointColors();
    int HiddenPointCount();
    [return: MarshalAs(UnmanagedType.U1)]
    bool PointIsHidden(int point_index);
  }

  [Obsolete("See Rhino.Geometry.Point3dGrid for equivalent functionality")]
  public interface IOnPointGrid : IOnGeometry
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsClosed(int dir);
    int PointCount();
    int PointCount(int dir);
    /// <summary>
    /// arg1 and arg2 are the two grid indices that GetPoint also takes, and GetPoint returns its
    /// point through a ref argument.
    /// </summary>
    On3dPoint Point(int arg1, int arg2);
    int PointArrayStride(int arg1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetPoint(int arg1, int arg2, ref On3dPoint arg3);
  }

  [Obsolete("See Rhino.Geometry.PolyCurve for equivalent functionality")]
  public interface IOnPolyCurve : IOnCurve
  {
    /// <summary>
    /// new redeclares Dimension with the same signature it has through IOnCurve.
    /// </summary>
    new int Dimension();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeformable();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsMorphable();
    new int Count();
    /// <summary>
    /// Segments are addressed by segment_index, and SegmentIndex converts a polycurve parameter to
    /// that index.
    /// </summary>
    OnCurve SegmentCurve(int segment_index);
    double SegmentCurveParameter(double polycurve_parameter);
    /// <summary>
    /// PolyCurveParameter maps the other way from SegmentCurveParameter, combining a segment index
    /// with that segment's local parameter.
    /// </summary>
    double PolyCurveParameter(int segment_index, double segmentcurve_parameter);
    OnInterval SegmentDomain(int segment_index);
    int SegmentIndex(double polycurve_parameter);
    OnCurve FirstSegmentCurve();
    OnCurve LastSegmentCurve();
    int HasGap();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsNested();
    [return: MarshalAs(UnmanagedType.U1)]
    bool ParameterSearch(double t, ref int index, [MarshalAs(UnmanagedType.U1)] bool bEnableSnap);
    IOnCurve[] SegmentCurves();
    IArraydouble SegmentParameters();
  }

  /// <summary>
  /// DefaultMember names Item as the default member seen by reflection and late-bound callers.
  /// </summary>
  [System.Reflection.DefaultMember("Item")]
  [Obsolete("See Rhino.Geometry.Polyline for equivalent functionality")]
  public interface IOnPolyline : IOn3dPointArray
  {
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(double tolerance);
    int PointCount();
    int SegmentCount();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsClosed();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsClosed(double tolerance);
    double Length();
    On3dVector SegmentDirection(int segment_index);
    On3dVector SegmentTangent(int segment_index);
    On3dPoint PointAt(double t);
    On3dVector DerivativeAt(double t);
    On3dVector TangentAt(double t);
    On3dPoint ClosestPointTo(IOn3dPoint test_point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint test_point, ref double t, int segment_index0, int segment_index1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint test_point, ref double t);
  }

  [Obsolete("See Rhino.Geometry.PolylineCurve for equivalent functionality")]
  public interface IOnPolylineCurve : IOnCurve
  {
    /// <summary>
    /// The curve's polyline, its parameter array and its dimension are exposed as separate
    /// read-only members.
    /// </summary>
    IOnPolyline m_pline { get; }
    IArraydouble m_t { get; }
    int m_dim { get; }
    new int Dimension();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeformable();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsMorphable();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsShort(double tolerance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsShort(double tolerance, IOnInterval sub_domain);
    [return: MarshalAs(UnmanagedType.U1)]
    new bool ParameterSearch(double t, ref int index, [MarshalAs(UnmanagedType.U1)] bool bEnableSnap);
    int PointCount();
  }

  [Obsolete]
  public interface IOnPolynomialCurve
  {
    int m_dim { get; }
    /// <summary>
    /// The rational flag is an int rather than a bool.
    /// </summary>
    int m_is_rat { get; }
    int m_order { get; }
    IOn4dPointArray m_cv { get; }
    IOnInterval m_domain { get; }

  }

  [Obsolete]
  public interface IOnPolynomialSurface
  {
    int m_dim { get; }
    int m_is_rat { get; }
    /// <summary>
    /// The order for each direction is read with this method, and the domains through the m_domain
    /// indexer.
    /// </summary>
    int get_m_order(int index1);
    IOn4dPointArray m_cv { get; }
    /// <summary>
    /// The indexer compiles to get_m_domain, which matches the get_m_order method name.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_domain")]
    IOnInterval this[int index1] { get; }

  }

  [Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
  public interface IOnRayShooter
  {
    /// <summary>
    /// Exposes only data members: a distance value and a curve tree.
    /// </summary>
    double m_min_travel_distance { get; }
    IOnCurveTree m_curve_tree { get; }

  }

  [Obsolete]
  public interface IOnRenderingAttributes
  {
    IArrayOnMaterialRef m_materials { get; }
    int Compare(IOnRenderingAttributes other);
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);
    /// <summary>
    /// A single by-ref plug-in id selects the material reference.
    /// </summary>
    IOnMaterialRef MaterialRef(ref Guid plugin_id);
  }

  [Obsolete("See Rhino.Geometry.RevSurface for equivalent functionality")]
  public interface IOnRevSurface : IOnSurface
  {
    IOnCurve m_curve { get; }
    IOnLine m_axis { get; }
    IOnInterval m_angle { get; }
    IOnInterval m_t { get; }
    /// <summary>
    /// The getter carries the return attribute, as on the rendering attribute flags.
    /// </summary>
    bool m_bTransposed { [return: MarshalAs(UnmanagedType.U1)] get; }
    IOnBoundingBox m_bbox { get; }
    new int Dimension();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSpherical();
    /// <summary>
    /// Each shape test has three overloads: no argument, a shape object, and a shape object with a
    /// tolerance.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSpherical(OnSphere sphere);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSpherical(OnSphere sphere, double tolerance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCylindrical();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCylindrical(OnCylinder cylinder);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCylindrical(OnCylinder cylinder, double tolerance);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsConical();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsConical(OnCone cone);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsConical(OnCone cone, double tolerance);
  }

  [Obsolete]
  public interface IOnSpaceMorph
  {
    On4dPoint MorphPoint(IOn4dPoint point);
    On3dPoint MorphPoint(IOn3dPoint point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool Ev1Der(IOn3dPoint rst, ref On3dPoint xyz, ref On3dVector Dr, ref On3dVector Ds, ref On3dVector Dt);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsIdentity(IOnBoundingBox bbox);
    /// <summary>
    /// Takes a tail point along with the vector, unlike the MorphPoint overloads, which take only a
    /// point.
    /// </summary>
    On3dVector MorphVector(IOn3dPoint tail_point, IOn3dVector vector);
    double Tolerance();
    [return: MarshalAs(UnmanagedType.U1)]
    bool QuickPreview();
    [return: MarshalAs(UnmanagedType.U1)]
    bool PreserveStructure();

  }

  [Obsolete("See Rhino.Geometry.Sphere for equivalent functionality")]
  public interface IOnSphere
  {
    IOnPlane plane { get; }
    double radius { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    /// <summary>
    /// Latitude and longitude each have a radians version and a degrees version.
    /// </summary>
    OnCircle LatitudeRadians(double latitude_radians);
    OnCircle LatitudeDegrees(double latitude_degrees);
    OnCircle LongitudeRadians(double longitude_radians);
    OnCircle LongitudeDegrees(double longitude_degrees);
    On3dPoint Center();
    On3dPoint NorthPole();
    On3dPoint SouthPole();
    double Diameter();
    /// <summary>
    /// PointAt and NormalAt take angles in radians only.
    /// </summary>
    On3dPoint PointAt(double longitude_radians, double latitude_radians);
    On3dVector NormalAt(double longitude_radians, double latitude_radians);
    OnBoundingBox BoundingBox();
    On3dPoint ClosestPointTo(IOn3dPoint test_point);
    [return: MarshalAs(UnmanagedType.U1)]
    bool ClosestPointTo(IOn3dPoint test_point, ref double longitude_radians, ref double latitude_radians);
    /// <summary>
    /// The NURBS surface is filled through a ref argument, and the result is an int.
    /// </summary>
    int GetNurbForm(ref OnNurbsSurface arg1);
    OnRevSurface RevSurfaceForm();
    /// <summary>
    /// One overload takes an existing OnRevSurface argument, and the other has no arguments.
    /// </summary>
    OnRevSurface RevSurfaceForm(OnRevSurface srf);
  }

  [Obsolete]
  public interface IOnSum
  {
    /// <summary>
    /// The only member is a summand count.
    /// </summary>
    int SummandCount();
  }

  [Obsolete("See Rhino.Geometry.SumSurface for equivalent functionality")]
  public interface IOnSumSurface : IOnSurface
  {
    /// <summary>
    /// The curves are read through an indexer renamed m_curve, which other languages see as
    /// get_m_curve.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_curve")]
    IOnCurve this[int index] { get; }
    IOn3dVector m_basepoint { get; }
    IOnBoundingBox m_bbox { get; }
    int Dimension();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeformable();
  }
}
