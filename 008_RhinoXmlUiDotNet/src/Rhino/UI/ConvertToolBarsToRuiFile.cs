using System;

namespace Rhino.UI
{
  /// <summary>
  /// Conversion of version-4 toolbar files (.tb) into workspace files. Nothing in this project shows the layout of
  /// that format, so no file can be read: each conversion reports the file as not convertible.
  /// </summary>
  internal static class ConvertToolBarsToRuiFile
  {
    public static RuiFile Convert(string sFileName, bool bPrintErrors, bool bNewTabForEachLinkedButton, bool bCreateControlBars)
    {
      if (bPrintErrors)
        RhinoApp.Write(string.Format(Localization.LocalizeString("Unable to convert the version 4 toolbar file \"{0}\".\n", 150), sFileName));
      return null;
    }

    /// <summary>The version-4 toolbar files open in the host, converted; the host has none open.</summary>
    public static RuiFile[] ConvertAll(bool bNewTabForEachLinkedButton, bool bCreateControlBars)
    {
      return null;
    }
  }
}
