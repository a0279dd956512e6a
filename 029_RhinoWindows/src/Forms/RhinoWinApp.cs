using System;
using System.Windows.Forms;
using Rhino;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// The host's main window as a WinForms owner; null when the host shows none.
  /// </summary>
  public static class RhinoWinApp
  {
    public static IWin32Window MainWindow
    {
      get
      {
        var handle = RhinoApp.MainWindowHandle();
        return handle == IntPtr.Zero ? null : new WinWrapper(handle);
      }
    }
  }
}
