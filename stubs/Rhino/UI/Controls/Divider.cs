// Stand-in for the CAD host's Eto divider line between dialog rows (drawing is the platform's).
namespace Rhino.UI.Controls
{
  public class Divider : Eto.Forms.Drawable
  {
  }
}
