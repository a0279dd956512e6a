using System;
using System.Runtime.InteropServices;

namespace Toolbars
{
  static class RhInteropServices
  {
    /// <summary>
    /// Returns IntPtr.Zero when the file cannot be loaded as a cursor.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern IntPtr LoadCursorFromFile(string file);
  }
}
