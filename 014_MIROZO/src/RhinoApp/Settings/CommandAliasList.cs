/*
 * Reads the application's command aliases through native calls on the handle from
 * RhinoApp.NativeAliasSettings. Count returns the native count as is, while Names asks for the
 * count again, fetches each alias entry by index and copies its text as a UTF-16 string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MIROZO.Rhino;

namespace MIROZO.RhinoApp.Settings
{
  using RhinoApp = MIROZO.Rhino.RhinoApp;

  /// <summary>
  /// Provides access to rhinoceros' Aliases.
  /// </summary>
  public abstract class CommandAliasList
  {
    public static void DestroyList()
    {
    }

    /// <summary>
    /// Gets the number of aliases.
    /// </summary>
    public static int Count
    {
      get { return (int)UnsafeNativeMethods.CRhinoAppAliasList_Count(RhinoApp.NativeAliasSettings); }
    }

    /// <summary>
    /// Gets the alias names.
    /// </summary>
    public static string[] Names
    {
      get
      {
        Int32 i;

        var pUnmanaged = RhinoApp.NativeAliasSettings;

        var count = (Int32)UnsafeNativeMethods.CRhinoAppAliasList_Count(pUnmanaged);
        // Returns null rather than an empty array when the count is zero or negative, so callers
        // must check for null.
        if (count < 1) return null;

        var list = new List<String>();
        for (i = 0; i < count; i++)
        {
          IntPtr pcRA = UnsafeNativeMethods.CRhinoAppAliasList_GetAlias(pUnmanaged, i);
          // Entries whose pointer is zero are skipped, so the array can be shorter than Count.
          if (pcRA != IntPtr.Zero)
          {
            IntPtr pcwAlias = UnsafeNativeMethods.ON_wString_Array(pcRA);
            list.Add(Marshal.PtrToStringUni(pcwAlias));
          }
        }
        return list.ToArray();
      }
    }
  }
}
