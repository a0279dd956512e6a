// Stand-in for the CAD host's message-dialog icons.
namespace Rhino.UI
{
  public enum ShowMessageIcon { None = 0, Error = 16, Question = 32, Warning = 48, Information = 64 }
}
