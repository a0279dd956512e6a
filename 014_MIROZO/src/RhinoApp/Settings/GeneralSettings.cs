using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  /// <summary>
  /// Provides access to most of the Rhinoceros settings. Settings can be viewed using
  /// Rhino's Options command. Additional view settings are supported in
  /// <see cref="ViewSettings"/> class.
  /// </summary>
  public abstract class GeneralSettings
  {
    /// <summary>
    /// Middle mouse button behavior.
    /// </summary>
    public enum MiddleMouseMode
    {
      /// <summary>Popup menu.</summary>
      PopupMenu = 0,
      /// <summary>Popup toolbar.</summary>
      PopupToolbar = 1,
      /// <summary>Run macro.</summary>
      RunMacro = 2
    }

    /// <summary>
    /// Mouse selection mode.
    /// </summary>
    public enum MouseSelectMode
    {
      /// <summary>Crossing window.</summary>
      Crossing = 0,
      /// <summary>Window.</summary>
      Window = 1,
      /// <summary>Window or crossing window.</summary>
      Combo = 2
    }

    /// <summary>
    /// Gets how mouse selection works.
    /// </summary>
    public static MouseSelectMode MouseSelect
    {
      // The native integer is cast straight to the enum, so the member values must match the
      // native numbering: 0 crossing, 1 window, 2 combo. A value outside that range still casts
      // without error.
      get { return (MouseSelectMode)UnsafeNativeMethods.CRhinoGeneralSettings_MouseSelect(); }
    }
  }
}
