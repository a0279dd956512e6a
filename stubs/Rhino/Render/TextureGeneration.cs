// Stand-in for the CAD host's texture-generation choice of a simulation.
namespace Rhino.Render
{
  public enum TextureGeneration { Allow, Disallow, Skip }
}
