/*
 * Allocates four native blocks once, when the class is first used: three of 1024 bytes and one of
 * 256. It hands them to the settings wrappers as raw handles and reads the shutdown flag straight
 * from Module1.
 */
using System;

namespace MIROZO.Rhino
{
  /// <summary>
  /// The application-wide native handles the settings wrappers read from.
  /// </summary>
  internal static class RhinoApp
  {
    static readonly unsafe IntPtr s_settings = (IntPtr)Module1.Allocate(1024ul);
    static readonly unsafe IntPtr s_aliases = (IntPtr)Module1.Allocate(1024ul);
    static readonly unsafe IntPtr s_shortcuts = (IntPtr)Module1.Allocate(1024ul);
    static readonly unsafe IntPtr s_directories = (IntPtr)Module1.Allocate(256ul);
    internal static IntPtr NativeSettings { get { return s_settings; } }
    internal static IntPtr NativeAliasSettings { get { return s_aliases; } }
    internal static IntPtr NativeShortcutKeyReference { get { return s_shortcuts; } }
    internal static bool InShutdown { get { return Module1.g_InShutDown; } }
    /// <summary>
    /// Returns the 256-byte block cast to the directory manager type.
    /// </summary>
    internal static unsafe CRhinoDirectoryManager* GetDirectoryManager() { return (CRhinoDirectoryManager*)s_directories; }
  }
}
