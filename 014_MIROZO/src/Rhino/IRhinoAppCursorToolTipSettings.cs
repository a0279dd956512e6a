/*
 * Exposes cursor tooltip settings as read-only properties (enable flag, x and y offsets,
 * background and text colors, per-pane flags and auto-suppress), with SaveProfile writing them
 * through a profile context passed by reference.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
  public interface IRhinoAppCursorToolTipSettings
  {
    /// <summary>
    /// Each bool getter in this interface returns a one-byte unmanaged value because of its U1
    /// marshalling attribute.
    /// </summary>
    bool m_bEnableCursorToolTips { [return: MarshalAs(UnmanagedType.U1)] get; }

    int m_xoffset { get; }
    int m_yoffset { get; }

    IOnColor m_background_color { get; }
    IOnColor m_text_color { get; }

    bool m_bOsnapPane { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bDistancePane { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bPointPane { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bRelativePointPane { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bCommandPromptPane { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bAutoSuppress { [return: MarshalAs(UnmanagedType.U1)] get; }

    void SaveProfile(ref MRhinoProfileContext arg1);
  }
}
