// Stand-in for the CAD host's HostUtils: what the host knows about the machine it runs on.
using System.Runtime.InteropServices;
namespace Rhino.Runtime
{
  public static partial class HostUtils
  {
    public static bool RunningOnOSX { get { return RuntimeInformation.IsOSPlatform(OSPlatform.OSX); } }
    public static bool RunningOnWindows { get { return RuntimeInformation.IsOSPlatform(OSPlatform.Windows); } }
  }
}
