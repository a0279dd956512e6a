// Stand-in for the CAD host's licence prompt: the host's own licence screens do not run here, so no licence is entered.
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static bool AskUserForRhinoLicense(bool standalone, object parent)
    {
      WriteLine("The license dialog is not available.");
      return false;
    }
  }
}
