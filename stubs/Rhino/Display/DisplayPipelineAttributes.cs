// Stand-in for the CAD host's display mode settings used when drawing.
namespace Rhino.Display
{
  public class DisplayPipelineAttributes
  {
    public System.Drawing.Color CurveColor { get; set; } = System.Drawing.Color.Black;
  }
}
