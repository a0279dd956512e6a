// Stand-in for the node-editor host's cursor server (plain: no canvas, no cursors).
using Grasshopper.GUI.Canvas;
namespace Grasshopper.GUI
{
  public class GH_CursorServer
  {
    public void AttachCursor(GH_Canvas canvas, string name) { }
    public void ResetCursor(GH_Canvas canvas) { }
  }
}
