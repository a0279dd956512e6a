// Stand-in for the CAD host's preview display modes.
namespace Rhino.DocObjects
{
  public enum DisplayMode { Wireframe = 0, Shaded = 1, RenderPreview = 2 }
}
