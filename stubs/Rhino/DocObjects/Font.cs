// Stand-in for the CAD host's text font: face name and style.
namespace Rhino.DocObjects
{
  public class Font
  {
    public Font(string faceName) : this(faceName, false, false) { }
    public Font(string faceName, bool bold, bool italic) { FaceName = faceName; Bold = bold; Italic = italic; }
    public string FaceName { get; }
    public bool Bold { get; }
    public bool Italic { get; }
    public override string ToString() { return FaceName; }
  }
}
