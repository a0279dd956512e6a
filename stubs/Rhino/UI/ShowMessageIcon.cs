// Stand-in for the CAD host's message-dialog icons.
namespace Rhino.UI
{
  public enum ShowMessageIcon { None = 0, Error = 0x10, Question = 0x20, Warning = 0x30, Exclamation = 0x30, Information = 0x40 }
}
