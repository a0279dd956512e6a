// Stand-in for the CAD host's RhinoApp window members: the host stand-in has no main window; its one plug-in object is the script plug-in's list box.
using System;
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static IntPtr MainWindowHandle() { return IntPtr.Zero; }
    /// <summary>Lets pending window messages run, as the host's Wait does.</summary>
    public static void Wait() { System.Windows.Forms.Application.DoEvents(); }
    public static void SetFocusToMainWindow() { }
    public static object GetPlugInObject(string plugin) { return plugin == "RhinoScript" ? new Runtime.ScriptPlugInObject() : null; }
  }
}
