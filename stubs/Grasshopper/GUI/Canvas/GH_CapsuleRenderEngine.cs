// Stand-in for the node-editor host's GH_CapsuleRenderEngine.
using System.Drawing;
namespace Grasshopper.GUI.Canvas
{
  public static class GH_CapsuleRenderEngine
  {
    /// <summary>
    /// Ignores the palette and warning flag, unlike the host, whose colours follow the palette.
    /// </summary>
    public static GH_PaletteStyle GetImpliedStyle(GH_Palette palette, bool selected, bool locked, bool warning)
      => new GH_PaletteStyle(selected ? Color.LightGreen : Color.LightGray, Color.Black, locked ? Color.Gray : Color.Black);
  }
}
