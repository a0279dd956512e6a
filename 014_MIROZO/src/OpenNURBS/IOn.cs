using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Holder of the OpenNURBS enumerations the wrappers use; also the assembly anchor legacy script
  /// compilers reference.
  /// </summary>
  [Obsolete]
  public interface IOn
  {
    enum coordinate_system { } enum curvature_style { } enum display_mode { default_display = 0 } enum distance_display_mode { }
    enum eAnnotationType { } enum eTextDisplayMode { } enum endian { } enum light_style { } enum object_color_source { }
    enum object_linetype_source { } enum object_material_source { } enum object_mode { } enum plot_color_source { }
    enum plot_weight_source { } enum point_style { } enum unit_system { } enum view_projection { }
  }
}
