// Stand-in for the CAD host's base of text commands: the text height the next text starts with.
namespace Rhino.Commands
{
  public abstract class TextCommand : Command
  {
    public double DefaultTextHeight { get; set; } = 1.0;
  }
}
