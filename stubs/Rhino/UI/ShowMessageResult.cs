// Stand-in for the CAD host's message box answers.
namespace Rhino.UI
{
  public enum ShowMessageResult { None = 0, OK = 1, Cancel = 2, Abort = 3, Retry = 4, Ignore = 5, Yes = 6, No = 7 }
}
