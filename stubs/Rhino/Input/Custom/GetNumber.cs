// Stand-in for the CAD host's number input; Enter takes the default number when one is set.
namespace Rhino.Input.Custom
{
  public partial class GetNumber : GetBaseClass
  {
    double? _default;
    public GetNumber() { AcceptNumber(true, true); }
    public void SetDefaultNumber(double defaultNumber) { _default = defaultNumber; }
    public GetResult Get()
    {
      return Read(null, GetResult.Number, () => { if (!_default.HasValue) return null; _number = _default.Value; return GetResult.Number; });
    }
  }
}
