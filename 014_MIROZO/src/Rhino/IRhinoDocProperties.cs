/*
 * Obsolete contract for a document's properties: model name, units and tolerances for model and
 * page, named construction planes and views, current object attributes, render and display
 * options, grid defaults, revision history and notes. Settings structures go in through ref
 * parameters, and the other values come back as return values.
 */
using MIROZO.OpenNURBS;
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoDocProperties
  {
    System.String ModelName();
    /// <summary>
    /// The caller supplies the settings object, and it is passed by ref rather than returned.
    /// </summary>
    void GetCurrentSettings(ref On3dmSettings settings);
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetON_3dmAnnotationSettings(ref On3dmAnnotationSettings settings);
    On3dPoint ModelBasepoint();
    OnEarthAnchorPoint EarthAnchorPoint();
    On3dmIOSettings IOSettings();
    IOnUnitSystem ModelUnits();
    IOn3dmUnitsAndTolerances ModelUnitsAndTolerances();
    IOnUnitSystem PageUnits();
    IOn3dmUnitsAndTolerances PageUnitsAndTolerances();
    IOnMeshParameters AnalysisMeshSettings();
    /// <summary>
    /// Named construction planes and views can each be looked up by name or by index.
    /// </summary>
    IOn3dmConstructionPlane NamedConstructionPlane(System.String name);
    IOn3dmConstructionPlane NamedConstructionPlane(int index);
    IOn3dmView NamedView(System.String name);
    IOn3dmView NamedView(int index);
    /// <summary>
    /// These are reverse lookups, mapping a plane or view object back to its int index.
    /// </summary>
    int NamedConstructionPlaneIndex(IOn3dmConstructionPlane cplane);
    int NamedViewIndex(IOn3dmView view);
    IOn.object_material_source CurrentMaterialSource();
    OnColor CurrentColor();
    IOn.object_color_source CurrentColorSource();
    int CurrentWireDensity();
    IOn3dmRenderSettings RenderSettings();

    /// <summary>
    /// Each display flag has a parameterless form and a second form that takes from_doc, and both
    /// return a bool marshaled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool DisplayCurvesAndIsocurvesInRenderedViews();

    [return: MarshalAs(UnmanagedType.U1)]
    bool DisplayCurvesAndIsocurvesInRenderedViews(
      [MarshalAs(UnmanagedType.U1)] bool from_doc);

    [return: MarshalAs(UnmanagedType.U1)]
    bool DisplayTextAndDimensionsInRenderedViews();

    [return: MarshalAs(UnmanagedType.U1)]
    bool DisplayTextAndDimensionsInRenderedViews(
      [MarshalAs(UnmanagedType.U1)] bool from_doc);

    [return: MarshalAs(UnmanagedType.U1)]
    bool UseHiddenLightsInRenderedViews();

    [return: MarshalAs(UnmanagedType.U1)]
    bool UseHiddenLightsInRenderedViews(
      [MarshalAs(UnmanagedType.U1)] bool from_doc);

    /// <summary>
    /// The colors follow the same two-overload pattern, but the result has no bool marshaling.
    /// </summary>
    OnColor AmbientLightColor();
    OnColor AmbientLightColor([MarshalAs(UnmanagedType.U1)] bool from_doc);
    OnColor BackgroundColor();
    OnColor BackgroundColor([MarshalAs(UnmanagedType.U1)] bool from_doc);
    IOn3dmConstructionPlaneGridDefaults GridDefaults();
    IOn3dmRevisionHistory RevisionHistory();
    IOn3dmNotes Notes();
  }
}
