// Stand-in for the CAD host's render content base (materials, environments, textures); no members are needed yet.
namespace Rhino.Render
{
  public abstract partial class RenderContent
  {
  }
}
