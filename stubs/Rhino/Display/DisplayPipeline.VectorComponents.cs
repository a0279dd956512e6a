// Stand-in for the CAD host's display pipeline, the calls of the vector display components: nothing is drawn here.
using System.Drawing;
using Rhino.Geometry;
namespace Rhino.Display
{
  public partial class DisplayPipeline
  {
    public void DrawArrow(Line line, Color color) { }
    public void DrawLineArrow(Line line, Color color, int thickness, double size) { }
  }
}
