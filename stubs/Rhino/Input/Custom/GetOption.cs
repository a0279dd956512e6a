// Stand-in for the CAD host's option-only input.
namespace Rhino.Input.Custom
{
  public partial class GetOption : GetBaseClass
  {
    public GetResult Get() { return Read(null, GetResult.Option); }
  }
}
