// Stand-in for the node-editor host's GH_Viewport (canvas zoom).
namespace Grasshopper.GUI.Canvas
{
  public class GH_Viewport
  {
    public float Zoom { get; set; } = 1.0f;
  }
}
