// Stand-in for the CAD host's command-line option chosen in a Get* call.
namespace Rhino.Input.Custom
{
  public class CommandLineOption
  {
    internal OptionToggle Toggle;
    internal OptionDouble Double;
    internal OptionInteger Integer;
    internal OptionColor Color;
    internal string[] List;
    public int Index { get; internal set; }
    public string EnglishName { get; internal set; }
    public string LocalName => EnglishName;
    public int CurrentListOptionIndex { get; internal set; }
    public string StringOptionValue { get; internal set; }
  }
}
