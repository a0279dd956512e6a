/// <summary>
/// Sends analytics events through Rhino.Runtime.Analytics; the shorter overloads pass null for a
/// missing action or label and 1 as the value.
/// </summary>
public static class Analytics
{
  public static void Send(string Category, string Action, string Label, uint Value)
  {
    // Each call builds a new tracker, tagged "Windows" or otherwise "Mac" and the running Rhino
    // version.
    new Rhino.Runtime.Analytics("UA-XXXXXXX-X", "Rhino", Rhino.Runtime.HostUtils.RunningOnWindows ? "Windows" : "Mac", "WIP", Rhino.RhinoApp.Version.ToString()).Send(Category, Action, Label, Value);
  }
  public static void Send(string Category, string Action, string Label)
  {
    Send(Category, Action, Label, 1);
  }
  public static void Send(string Category, string Action)
  {
    Send(Category, Action, null, 1);
  }
  public static void Send(string Category)
  {
    Send(Category, null, null, 1);
  }
}
