/*
 * Declares a read-only view of model-wide settings. Every property has only a getter, so nothing
 * can be assigned through this interface. The only operations are Write, which returns a bool, and
 * Dump, which takes a text log by reference. Many properties return further interfaces or
 * interface-typed arrays, so reaching nested settings takes more interface calls.
 */
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.FileIO.File3dmSettings for equivalent functionality")]
  public interface IOn3dmSettings
  {
    #region properties
    string m_model_URL { get; }

    IOn3dPoint m_model_basepoint { get; }

    IOnEarthAnchorPoint m_earth_anchor_point { get; }

    IOn3dmUnitsAndTolerances m_ModelUnitsAndTolerances { get; }

    IOn3dmUnitsAndTolerances m_PageUnitsAndTolerances { get; }

    IOnMeshParameters m_RenderMeshSettings { get; }

    IOnMeshParameters m_CustomRenderMeshSettings { get; }

    IOnMeshParameters m_AnalysisMeshSettings { get; }

    IOn3dmAnnotationSettings m_AnnotationSettings { get; }

    IArrayOn3dmConstructionPlane m_named_cplanes { get; }

    IArrayOn3dmView m_named_views { get; }

    IArrayOn3dmView m_views { get; }

    System.Guid m_active_view_id { get; }

    int m_current_layer_index { get; }

    int m_current_material_index { get; }

    IOn.object_material_source m_current_material_source { get; }

    IOnColor m_current_color { get; }

    IOn.object_color_source m_current_color_source { get; }

    IOnColor m_current_plot_color { get; }

    IOn.plot_color_source m_current_plot_color_source { get; }

    int m_current_linetype_index { get; }

    IOn.object_linetype_source m_current_linetype_source { get; }

    int m_current_font_index { get; }

    int m_current_dimstyle_index { get; }

    int m_current_wire_density { get; }

    IOn3dmRenderSettings m_RenderSettings { get; }
    IOn3dmConstructionPlaneGridDefaults m_GridDefaults { get; }
    double m_linetype_display_scale { get; }
    IArrayOnPlugInRef m_plugin_list { get; }
    IOn3dmIOSettings m_IO_settings { get; }
    #endregion

    #region methods
    /// <summary>
    /// The U1 attribute marshals this bool as a single byte when it crosses to or from unmanaged
    /// code, so an unmanaged implementation must return one byte rather than a four-byte integer.
    /// </summary>
    [return:MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);
    void Dump(ref OnTextLog arg1);
    #endregion
  }
}
