// Stand-in for the CAD host's Eto application object; the host stand-in shows no main window.
namespace Rhino.UI
{
  public static partial class RhinoEtoApp
  {
    public static Eto.Forms.Window MainWindow { get { return null; } }
  }
}
