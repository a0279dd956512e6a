// Stand-in for the CAD host's display pipeline: viewport drawing is host work, so draw calls draw nothing.
namespace Rhino.Display
{
  public partial class DisplayPipeline
  {
    internal DisplayPipeline() { }
  }
}
