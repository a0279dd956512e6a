// Stand-in for the node-editor host's Instances: the editor's global objects (no canvas here; plain).
using Grasshopper.GUI.Canvas;
namespace Grasshopper
{
  public static class Instances
  {
    public static GH_Canvas ActiveCanvas => null;
    public static GUI.GH_CursorServer CursorServer { get; } = new GUI.GH_CursorServer();
    public static Kernel.GH_DocumentServer DocumentServer { get; } = new Kernel.GH_DocumentServer();
    public static System.Windows.Forms.Form DocumentEditor => null;
    public static void InvalidateCanvas() { }
    public static void RedrawAll() { }
  }
}
