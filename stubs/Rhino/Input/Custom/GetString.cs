// Stand-in for the CAD host's string input: any answer line that is not an option.
namespace Rhino.Input.Custom
{
  public partial class GetString : GetBaseClass
  {
    string _value;
    public GetResult Get() { return Read(s => { _value = s; return true; }, GetResult.String); }
    public string StringResult() { return _value; }
    /// <summary>The answer line is the string (spaces included).</summary>
    public GetResult GetLiteralString() { return Get(); }
  }
}
