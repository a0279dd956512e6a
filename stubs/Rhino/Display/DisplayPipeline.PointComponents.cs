// Stand-in for the CAD host's display pipeline, the calls of the point display components: nothing is drawn here.
using System.Drawing;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class DisplayPipeline
  {
    public bool SupportsShading => true;
    public void DrawCircle(Circle circle, Color color, int thickness) { }
    public void DrawMeshFalseColors(Mesh mesh) { }
    public void DrawSprites(DisplayBitmap bitmap, DisplayBitmapDrawList items, float size, bool sizeInWorldSpace) { }
  }
}
