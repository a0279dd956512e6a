// Stand-in for the legacy SDK's utility functions: the module instance a plug-in registers its windows under.
using System;

namespace MIROZO.Rhino
{
  public static partial class RhUtil
  {
    /// <summary>The host stand-in loads plug-ins as managed assemblies only, so there is no module handle.</summary>
    public static IntPtr GetPlugInInstance() { return IntPtr.Zero; }
  }
}
