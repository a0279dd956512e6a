// Stand-in for the CAD host's help contract of panels and pages.
namespace Rhino.UI
{
  public interface IHelp
  {
    string HelpUrl { get; }
  }
}
