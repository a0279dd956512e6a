// Stand-in for the CAD host's layout page view (documents made here have none).
namespace Rhino.Display
{
  public class RhinoPageView : RhinoView
  {
    public int PageNumber { get; internal set; }
  }
}
