// Stand-in for the node-editor host's GH_TextRenderingConstants.
using System.Drawing;
namespace Grasshopper.GUI
{
  public static class GH_TextRenderingConstants
  {
    public static StringFormat CenterCenter => new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
  }
}
