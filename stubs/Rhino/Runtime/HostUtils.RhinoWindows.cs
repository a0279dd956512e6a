// Stand-in for the CAD host's HostUtils: the host's native core is not running; exceptions are written to the console.
using System;
namespace Rhino.Runtime
{
  public static partial class HostUtils
  {
    public static bool RunningInRhino { get { return false; } }
    public static void ExceptionReport(Exception ex) { Console.Error.WriteLine(ex); }
  }
}
