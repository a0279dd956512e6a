// Stand-in for the CAD host's notice that its global render (RDK) settings changed.
using System;
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static event EventHandler RdkGlobalSettingsChanged;
    internal static void OnRdkGlobalSettingsChanged() { RdkGlobalSettingsChanged?.Invoke(null, EventArgs.Empty); }
  }
}
