using System;

namespace RhinoWindows.Controls
{
  /// <summary>
  /// Managed handle of a native dock bar.
  /// </summary>
  public class DockBar
  {
    public IntPtr NativePointer { get; internal set; }
  }

  [Flags]
  public enum DockBarDockStyle { Left = 1, Right = 2, Top = 4, Bottom = 8, Any = Left | Right | Top | Bottom, Floating = 16 }

  public enum DockBarDockLocation { Left, Right, Top, Bottom, Floating }
}
