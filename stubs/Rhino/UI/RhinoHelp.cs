// Stand-in for the CAD host's help viewer: the page asked for is written to the command line.
namespace Rhino.UI
{
  public static class RhinoHelp
  {
    public static bool Show(string helpUrl) { RhinoApp.WriteLine("[help] " + helpUrl); return true; }
  }
}
