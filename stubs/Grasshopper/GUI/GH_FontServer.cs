// Stand-in for the node-editor host's GH_FontServer.
using System.Drawing;
namespace Grasshopper.GUI
{
  public static class GH_FontServer
  {
    public static Font Standard { get; } = new Font(FontFamily.GenericSansSerif, 8f);
    public static Font Small { get; } = new Font(FontFamily.GenericSansSerif, 6f);
    public static Font ConsoleSmall { get; } = new Font(FontFamily.GenericMonospace, 7f);
    public static Font NewFont(Font font, FontStyle style) => new Font(font, style);
  }
}
