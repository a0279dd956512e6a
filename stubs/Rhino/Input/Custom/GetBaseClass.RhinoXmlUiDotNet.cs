// Stand-in for the CAD host's default string of a Get* prompt: shown with the prompt; Enter still answers Nothing
// (when accepted), and the caller then takes its default itself.
namespace Rhino.Input.Custom
{
  public partial class GetBaseClass
  {
    string _defaultString;
    public void SetDefaultString(string defaultValue) { _defaultString = defaultValue; }
  }
}
