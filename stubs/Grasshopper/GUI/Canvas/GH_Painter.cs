// Stand-in for the node-editor host's GH_Painter (wire drawing; plain).
namespace Grasshopper.GUI.Canvas
{
  public class GH_Painter
  {
  }
}
