using System;
using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Controls how Environment Mapping analysis is drawn.
  /// </summary>
  public abstract class EmapAnalysisSettings
  {
    /// <summary>
    /// Gets a value indicating whether to blend with object color.
    /// </summary>
    public static bool BlendWithObjectColor
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return UnsafeNativeMethods.CRhinoEmapAnalysisSettings_BlendWithObjectColor(UnsafeNativeMethods.CRhinoAnalysisModeSettings_EmapAnalysisSettings(RhinoApp.NativeSettings)); }
    }

    /// <summary>
    /// Returns an array containing the paths of all the most recently selected user-defined filenames. 
    /// </summary>
    /// <returns>An array containing a list of saved environment file names.</returns>
    public static String[] MruFileNames()
    {
      UInt32 i;

      // The native list is located once, and both the count and every name are read from this same
      // pointer.
      IntPtr pAnalysis = UnsafeNativeMethods.CRhinoEmapAnalysisSettings_MruFileNames(UnsafeNativeMethods.CRhinoAnalysisModeSettings_EmapAnalysisSettings(RhinoApp.NativeSettings));
      var count = (int)UnsafeNativeMethods.CRhinoEmapAnalysis_SavedMruEnvironmentFileNameCount(pAnalysis);
      // When no names are saved the method returns null, not an empty array, so callers must check
      // for null.
      if (count < 1) return null;

      var saFileNames = new string[count];
      // The unsigned index is compared with the int count, which is at least 1 here. Names keep
      // the native list order.
      for (i = 0; i < count; i++)
      {
        IntPtr pUnman = UnsafeNativeMethods.CRhinoEmapAnalysis_SavedMruEnvironmentFileName(pAnalysis, i);
        // Each name is read as a UTF-16 string, and a zero pointer gives a null entry in the
        // array.
        saFileNames[i] = Marshal.PtrToStringUni(pUnman);
      }
      return saFileNames;
    }
  }
}
