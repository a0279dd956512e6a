/*
 * Exposes mouse settings as read-only properties: integer remap values for down, move, up and
 * double-click events on the left, right and middle buttons, three move tolerances, and four flags
 * for dragging selected or unselected objects and grips, with SaveProfile writing them through a
 * profile context passed by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
  public interface IRhinoAppMouseSettings
  {
    int m_left_mouse_down_remap { get; }
    int m_right_mouse_down_remap { get; }
    int m_middle_mouse_down_remap { get; }
    int m_left_mouse_move_remap { get; }
    int m_right_mouse_move_remap { get; }
    int m_middle_mouse_move_remap { get; }
    int m_left_mouse_up_remap { get; }
    int m_right_mouse_up_remap { get; }
    int m_middle_mouse_up_remap { get; }
    int m_left_mouse_dblclk_remap { get; }
    int m_right_mouse_dblclk_remap { get; }
    int m_middle_mouse_dblclk_remap { get; }
    int m_mouse_move_tol { get; }
    int m_mouse_move_grip_tol { get; }
    int m_mouse_move_object_tol { get; }

    /// <summary>
    /// These four bool getters also marshal as one-byte unmanaged values through their U1
    /// attribute.
    /// </summary>
    bool m_bEnableSelectedObjectDrag { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bEnableUnselectedObjectDrag { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bEnableSelectedGripDrag { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bEnableUnselectedGripDrag { [return: MarshalAs(UnmanagedType.U1)] get; }

    void SaveProfile(ref MRhinoProfileContext arg1);
  }
}
