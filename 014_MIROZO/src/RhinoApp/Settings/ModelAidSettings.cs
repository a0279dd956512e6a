using System;
using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Determines the model point snapping behavior.
  /// </summary>
  public abstract class ModelAidSettings
  {
    /// <summary>
    /// Describes cursor display while Osnaps are active.
    /// </summary>
    public enum CursorMode
    {
      /// <summary>Do not show osnap cursors.</summary>
      NoOsnapCursor = 0,
      /// <summary>Show black with white outline cursors.</summary>
      BlackOnWhiteOsnapCursor = 1,
      /// <summary>Show white with black outline cursors.</summary>
      WhiteOnBlackOsnapCursor = 2
    }

    /// <summary>
    /// Specifies the kind of point that is added with a click.
    /// </summary>
    public enum PointDisplayMode
    {
      /// <summary>3D WorldPoint.</summary>
      WorldPoint = 0,
      /// <summary>2D CplanePoint.</summary>
      CplanePoint = 1
    }

    /// <summary>
    /// Each member is a single bit, so members combine with bitwise OR. For example, end_osnap |
    /// midpoint_osnap gives 0x00020800. The bits between the listed ones have no name here.
    /// </summary>
    [Flags]
    public enum OSnapModeFlags : uint
    {
      /// <summary>No OSnaps are active.</summary>
      no_osnaps = 0,

      /// <summary>Closest point on curve OSnap.</summary>
      near_osnap = 0x00000002,

      /// <summary>Focus point OSnap.</summary>
      focus_osnap = 0x00000008,

      /// <summary>Center point of arc/circle.</summary>
      center_osnap = 0x00000020,

      /// <summary>Vertex OSnap.</summary>
      vertex_osnap = 0x00000040,

      /// <summary>Knot OSnap.</summary>
      knot_osnap = 0x00000080,

      /// <summary>Quadrant point of arc/circle.</summary>
      quadrant_osnap = 0x00000200,

      /// <summary>Middle of curve OSnap.</summary>
      midpoint_osnap = 0x00000800,

      /// <summary>Curve-curve intersection OSnap.</summary>
      intersection_osnap = 0x00002000,

      /// <summary>End of curve OSnap</summary>
      end_osnap = 0x00020000,

      /// <summary>Perpendicular from last point OSnap.</summary>
      perpendicular_osnap = 0x00080000,

      /// <summary>Tangent from last point OSnap.</summary>
      tangent_osnap = 0x00200000,

      /// <summary>Point object OSnap.</summary>
      point_osnap = 0x08000000
    }

    /// <summary>
    /// Gets the grid snapping setting.
    /// </summary>
    public static bool GridSnap
    {
      // The native integer becomes a bool by comparing it to zero, so any nonzero value reads as
      // true.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return 0 != UnsafeNativeMethods.CRhinoModelAidSettings_GridSnap(); }
    }

    /// <summary>
    /// Gets or sets OSnap on or off.
    /// </summary>
    public static bool Osnap
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return UnsafeNativeMethods.CRhinoModelAidSettings_Osnap(RhinoApp.NativeSettings); }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        // The setter reads the current native state first and calls SetOsnap only when the value
        // differs, so assigning the current value makes no native call.
        if (value != UnsafeNativeMethods.CRhinoModelAidSettings_Osnap(RhinoApp.NativeSettings))
          UnsafeNativeMethods.CRhinoModelAidSettings_SetOsnap(RhinoApp.NativeSettings, value);
      }
    }

    /// <summary>
    /// Gets all active OSnap flags.
    /// </summary>
    public static uint OSnapModes
    {
      // This is the raw bit mask rather than the enum. Test it against OSnapModeFlags, for example
      // (OSnapModes & (uint)OSnapModeFlags.end_osnap) != 0. A result of 0 means no modes are set.
      get { return UnsafeNativeMethods.CRhinoUniqueOsnapSettings_OSnapModes(RhinoApp.NativeSettings); }
    }
  }
}
