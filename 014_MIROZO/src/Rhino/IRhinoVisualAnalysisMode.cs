/*
 * Declares an obsolete visual analysis mode contract in which a Guid and a style identify the
 * mode. Query methods report how the mode displays and which objects it supports. Per-type draw
 * methods render curve, mesh, brep, point and point cloud objects, as well as NURBS curves,
 * surfaces and meshes, through a display pipeline.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;


namespace MIROZO.Rhino
{
  /// <summary>
  /// See Rhino.Display.VisualAnalysisMode for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Display.VisualAnalysisMode for equivalent functionality")]
  public interface IRhinoVisualAnalysisMode
  {
    /// <summary>
    /// Values 1, 2 and 4 are distinct powers of two, each in its own bit; default(analysis_style)
    /// is 0, which names no member.
    /// </summary>
    enum analysis_style
    {
      wireframe_style = 1,
      texture_style = 2,
      false_color_style = 4
    }

    Guid m_am_id { get; }
    analysis_style m_style { get; }

    // Query state information
    bool IsWireframe();
    bool IsTexture();
    bool IsFalseColor();
    bool IsShaded();
    string GetAnalysisModeName();
    bool EnableUserInterface(bool bEnable);
    bool ObjectSupportsAnalysisMode(IRhinoObject rh_object);
    bool ShowIsoCurves();

    /// <summary>
    /// The display attributes are passed by ref, so the mode can alter them for the given object.
    /// </summary>
    void SetAnalysisModeDisplayAttributes(IRhinoObject rh_object,
      ref MDisplayPipelineAttributes display_attrs);

    void UpdateVertexColors(IRhinoObject rh_object, OnMesh[] meshes);

    // Functions for drawing in needed analysis mode
    void DrawCurveObject(IRhinoCurveObject curve_object, MRhinoDisplayPipeline dp);
    void DrawMeshObject(IRhinoMeshObject mesh_object, MRhinoDisplayPipeline dp);
    void DrawBrepObject(IRhinoBrepObject brep_object, MRhinoDisplayPipeline dp);
    void DrawPointObject(IRhinoPointObject point_object, MRhinoDisplayPipeline dp);
    void DrawPointCloudObject(IRhinoPointCloudObject point_object, MRhinoDisplayPipeline dp);
    void DrawNurbsCurve(IRhinoObject rhino_object, IOnNurbsCurve nurbs_curve, MRhinoDisplayPipeline dp);
    void DrawNurbsSurface(IRhinoObject rhino_object, IOnNurbsSurface nurbs_surface,
      MRhinoDisplayPipeline dp);

    void DrawMesh(IRhinoObject rhino_object, IOnMesh mesh, MRhinoDisplayPipeline dp);
  }
}
