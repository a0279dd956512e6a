// Stand-in for the CAD host's horizontal text alignment.
namespace Rhino.DocObjects
{
  public enum TextHorizontalAlignment { Left = 0, Center = 1, Right = 2 }
}
