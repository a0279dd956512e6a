// Stand-in for the CAD host's DisplayBitmap: a bitmap held for viewport sprites (drawing is host work).
using System.Drawing;
namespace Rhino.Display
{
  public class DisplayBitmap
  {
    public DisplayBitmap(Bitmap bitmap) { Bitmap = bitmap; }
    public Bitmap Bitmap { get; }
  }
}
