using System;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// A native window handle as an IWin32Window.
  /// </summary>
  class WinWrapper : System.Windows.Forms.IWin32Window
  {
    public WinWrapper(IntPtr handle) { Handle = handle; }

    public IntPtr Handle { get; private set; }
  }
}
