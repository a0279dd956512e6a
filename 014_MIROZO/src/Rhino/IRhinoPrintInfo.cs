/*
 * Declares an obsolete contract for a print job's settings and the operations that use them.
 * Get-only properties expose drawing flags, scales, color mode, header and footer text, and the
 * paper, available and draw rectangles. Methods report sizes and margins in a caller-chosen unit
 * system, draw into a bitmap or device context, and split output into tiles addressed by index or
 * by row and column. Many queries return values through ref parameters and report success with a
 * bool.
 */
using System.Drawing;
using MIROZO.OpenNURBS;
using MIROZO.UI;


using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoPrintInfo
  {
    /// <summary>
    /// Each member has an explicit value, so an int cast gives 0 for display_color, 1 for
    /// print_color and 2 for black_white.
    /// </summary>
    enum color_mode
    {
      display_color = 0,
      print_color = 1,
      black_white = 2
    }

    /// <summary>
    /// m_view_area reports one of these values; as integers, area_view is 0, area_extents 1 and
    /// area_window 2.
    /// </summary>
    enum view_area
    {
      area_view = 0,
      area_extents = 1,
      area_window = 2
    }

    /// <summary>
    /// GetAnchorLocation returns one of these five values, numbered 0 to 4 in declared order.
    /// </summary>
    enum window_target_location
    {
      wt_lowerleft = 0,
      wt_upperleft = 1,
      wt_lowerright = 2,
      wt_upperright = 3,
      wt_center = 4
    }

    /// <summary>
    /// Every property is get-only, so callers cannot change any of these settings through this
    /// interface.
    /// </summary>
    bool m_bDrawBackground { get; }
    bool m_bDrawGrid { get; }
    bool m_bDrawAxis { get; }
    bool m_bDrawLineWeights { get; }
    bool m_bDrawBackgroundBitmap { get; }
    bool m_bDrawWallpaper { get; }
    double m_point_scale { get; }
    double m_arrowhead_size_mm { get; }
    double m_textdot_size { get; }
    color_mode m_ColorMode { get; }
    bool m_bUseSavedLineTypeScale { get; }
    double m_print_width_scale { get; }
    double m_print_width_default { get; }

    view_area m_view_area { get; }
    bool m_bOnlySelectedObjects { get; }
    double m_saved_linetype_scale { get; }
    string m_HeaderText { get; }
    string m_FooterText { get; }
    Rectangle m_paper_rect { get; }
    Rectangle m_available_print_rect { get; }
    Rectangle m_draw_rect { get; }
    double m_device_dpi { get; }
    double m_maximum_dpi { get; }

    // Methods
    bool IsValid();
    IRhinoViewport GetRhinoViewport();
    MDisplayPipelineAttributes DisplayAttributes();
    int StretchFactor();

    /// <summary>
    /// C# requires the four ref doubles to be assigned before the call; they receive margins
    /// expressed in the given units.
    /// </summary>
    bool GetMargins(IOn.unit_system units, ref double left, ref double right, ref double top,
      ref double bottom);

    /// <summary>
    /// Has the same shape as GetMargins, plus a minimum flag that picks which limit set is
    /// returned.
    /// </summary>
    bool GetMarginLimits(bool minimum, IOn.unit_system units, ref double left, ref double right,
      ref double top, ref double bottom);

    bool GetDeviceViewport(ref OnViewport viewport);
    MRhinoViewport CreateDeviceViewport();
    double PaperAspectRatio();
    double DrawAspectRatio();
    bool GetPaperSize(IOn.unit_system units, ref double width, ref double height);
    bool GetAvailableSize(IOn.unit_system units, ref double width, ref double height);
    int GetPrintWeight(IRhinoObjectAttributes pAttributes);
    OnColor GetPrintColor(IRhinoObjectAttributes pAttributes);
    Rectangle GetScaledDrawRect();
    double ScaledDPI();
    double GetLineTypeScale();

    // Create bitmap
    bool DrawToSingleDib(ref MRhinoUiDib full_dib);
    bool DrawToSingleDib(ref MRhinoUiDib full_dib, bool force_GDI_pipeline);
    bool DrawToSingleDib(ref MRhinoUiDib full_dib, bool force_GDI_pipeline, bool bForPrinting);
    bool DrawToSingleDib(ref MRhinoUiDib full_dib, IDisplayPipelineAttributes pAttributes,
      IRhinoDisplayPipeline pPipeline, bool force_GDI_pipeline);

    bool DrawTileToDib(ref MRhinoUiDib tile_dib, Rectangle tile_rect, IRhinoViewport full_vp,
      MRhinoDisplayPipeline pPipeline, MDisplayPipelineAttributes pAttributes);

    // Draw onto DC
    bool DrawWithGDI(IDeviceContext draw_dc);
    bool DrawWithGDI(IDeviceContext draw_dc, IDisplayPipelineAttributes attrib);
    bool DrawWithGDI(IDeviceContext draw_dc, IDisplayPipelineAttributes attrib, bool printer_output);

    bool DrawHeaderAndFooter(IDeviceContext pDC);

    // Methods for divided print jobs
    void GetPreferredTileSize(ref int width, ref int height);
    /// <summary>
    /// The overloads with rows and columns also write the grid dimensions into ref arguments beside
    /// the returned count.
    /// </summary>
    int GetTileCount();
    int GetTileCount(ref int rows);
    int GetTileCount(ref int rows, ref int columns);
    /// <summary>
    /// A tile rectangle can be requested by a single index or by row and column.
    /// </summary>
    Rectangle GetTile(int index);
    Rectangle GetTile(int row, int column);
    Rectangle GetDeviceTile(Rectangle tile_rect);

    window_target_location GetAnchorLocation();
    /// <summary>
    /// from_margin, x and y are ref arguments written in offset_units.
    /// </summary>
    void GetOffset(IOn.unit_system offset_units, ref bool from_margin,
      ref double x, ref double y);

    void GetCenterEquivalientOffset(IOn.unit_system offset_units, ref bool from_margin,
      ref double x, ref double y);

    double GetModelScale(IOn.unit_system paper_units, IOn.unit_system model_units);
    int GetModelScaleType();
    bool IsScaledToFit();
    /// <summary>
    /// Fills three ref rectangles that correspond to the paper, available and draw rectangle
    /// properties.
    /// </summary>
    bool GetScreenRects(ref Rectangle paper, ref Rectangle available, ref Rectangle draw);

    // Retrieve viewport information
    bool GetTileViewport(IOnViewport full_viewport, ref OnViewport tile_viewport,
      Rectangle tile_rect);

    /// <summary>
    /// Takes a preview area size and writes the layout into the ref print-info argument.
    /// </summary>
    bool GetPreviewLayout(Size preview_area, ref MRhinoPrintInfo preview);

    double GetWindowAreaWidth();
  }
}
