// Stand-in for the CAD host's on/off command-line option value.
namespace Rhino.Input.Custom
{
  public class OptionToggle : System.IDisposable
  {
    public void Dispose() { }
    public OptionToggle(bool initialValue, string offValue, string onValue) { CurrentValue = initialValue; OffValue = offValue; OnValue = onValue; }
    public bool CurrentValue { get; set; }
    internal string OffValue { get; }
    internal string OnValue { get; }
  }
}
