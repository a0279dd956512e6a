// Stand-in for the CAD host's version data: the version is the stand-in's own assembly version, the build date
// DateTime.MinValue (a developer build) and the installation type undefined (the stand-in has no licence); internet
// access is allowed and no administrator has set the updates and statistics options (status 0).
using System;
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static Version Version { get { return typeof(RhinoApp).Assembly.GetName().Version; } }
    public static DateTime BuildDate { get { return DateTime.MinValue; } }
    public static Installation InstallationType { get { return Installation.Undefined; } }
    public static bool IsInternetAccessAllowed { get { return true; } }
    public static int UpdatesAndStatisticsStatus { get { return 0; } }
  }
}
