// Stand-in for the CAD host's managed font, a font made by face name.
namespace Rhino.DocObjects
{
  public class ManagedFont : Font
  {
    public ManagedFont(string faceName) : base(faceName) { }
  }
}
