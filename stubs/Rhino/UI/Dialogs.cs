// Stand-in for the CAD host's message dialog: the host stand-in has no user to answer it, so the message goes to the
// command line.
namespace Rhino.UI
{
  public static partial class Dialogs
  {
    public static void ShowMessage(string message, string title, ShowMessageButton buttons, ShowMessageIcon icon)
    {
      RhinoApp.WriteLine(title + ": " + message);
    }
  }
}
