// Stand-in for the node-editor host's GH_CanvasChannel.
namespace Grasshopper.GUI.Canvas
{
  public enum GH_CanvasChannel { First = 0, Groups = 1, Wires = 2, Objects = 3, Overlay = 4, Last = 5 }
}
