using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  public abstract class GridSettings
  {
    /// <summary>
    /// Width of gridline to display in pixels. 
    /// </summary>
    public static int ThickLineWidth
    {
      // Unlike most getters here, no settings pointer is passed. The native value is cast to int.
      get { return (int)UnsafeNativeMethods.CRhinoGridSettings_ThickLineWidth(); }
    }
  }
}
