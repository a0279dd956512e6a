// Stand-in for the CAD host's script runner: the host stand-in writes the script to the command line and runs nothing.
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static bool RunScript(string script, bool echo)
    {
      WriteLine("RunScript: " + script);
      return true;
    }
  }
}
