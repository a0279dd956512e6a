// Stand-in for the CAD host's command style attribute.
namespace Rhino.Commands
{
  [System.AttributeUsage(System.AttributeTargets.Class)]
  public sealed class CommandStyleAttribute : System.Attribute
  {
    public CommandStyleAttribute(Style styles) { Styles = styles; }
    public Style Styles { get; }
  }
}
