/*
 * Declares an obsolete, read-only view of a layer, with getter-only properties for its index, ids,
 * IGES level, material, rendering attributes, linetype, colors, plot weight, name and state flags.
 * It also has accessor methods such as LayerName, Color and IsVisibleAndLocked. Nothing here
 * changes state, and any use of the interface draws a compiler warning because of the Obsolete
 * attribute.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.DocObjects.Layer for equivalent functionality")]
  public interface IOnLayer : IOnObject
  {
    int m_layer_index { get; }

    Guid m_layer_id { get; }

    Guid m_parent_layer_id { get; }

    int m_iges_level { get; }

    int m_material_index { get; }

    IOnRenderingAttributes m_rendering_attributes { get; }

    int m_linetype_index { get; }

    IOnColor m_color { get; }

    IOnColor m_plot_color { get; }

    double m_plot_weight_mm { get; }

    string m_name { get; }

    /// <summary>
    /// U1 marshalling makes each bool getter cross native boundaries as a single byte rather than
    /// the default four-byte form; every bool return in this interface carries the same attribute.
    /// </summary>
    bool m_bVisible { [return: MarshalAs(UnmanagedType.U1)]get; }

    bool m_bLocked { [return: MarshalAs(UnmanagedType.U1)]get; }

    bool m_bExpanded { [return: MarshalAs(UnmanagedType.U1)]get; }

    string LayerName();

    OnColor Color();

    OnColor PlotColor();

    int LinetypeIndex();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsVisible();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsLocked();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsVisibleAndNotLocked();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsVisibleAndLocked();

    int RenderMaterialIndex();

    int LayerIndex();

    int IgesLevel();

    double PlotWeight();
  }
}
