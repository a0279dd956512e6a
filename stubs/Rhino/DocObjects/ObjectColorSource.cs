// Stand-in for the CAD host's object colour source.
namespace Rhino.DocObjects
{
  public enum ObjectColorSource { ColorFromLayer = 0, ColorFromObject = 1, ColorFromMaterial = 2, ColorFromParent = 3 }
}
