// Stand-in for the CAD host's RDK view-model marker.
namespace Rhino.UI.Controls
{
  public interface IRdkViewModel
  {
  }
}
