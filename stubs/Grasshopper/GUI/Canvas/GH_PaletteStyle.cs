// Stand-in for the node-editor host's GH_PaletteStyle: fill, edge and text colours.
using System.Drawing;
namespace Grasshopper.GUI.Canvas
{
  public class GH_PaletteStyle
  {
    public GH_PaletteStyle(Color fill, Color edge, Color text) { Fill = fill; Edge = edge; Text = text; }
    public Color Fill { get; set; }
    public Color Edge { get; set; }
    public Color Text { get; set; }
  }
}
