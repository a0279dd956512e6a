// Stand-in for the CAD host's vertical text alignment.
namespace Rhino.DocObjects
{
  public enum TextVerticalAlignment { Top = 0, Middle = 3, Bottom = 5 }
}
