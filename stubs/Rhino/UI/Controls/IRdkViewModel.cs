// Stand-in for the CAD host's RDK view-model contract: a view model with its native counterpart.
namespace Rhino.UI.Controls
{
  public interface IRdkViewModel : IHasCppImplementation
  {
  }
}
