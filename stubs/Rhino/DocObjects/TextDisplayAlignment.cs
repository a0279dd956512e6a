// Stand-in for the CAD host's placement of dimension text; 0 means "as the style says" and is no choice of its own.
namespace Rhino.DocObjects
{
  public enum TextDisplayAlignment { Normal = 0, Horizontal = 1, AboveLine = 2, InLine = 3 }
}
