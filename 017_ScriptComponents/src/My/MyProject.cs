namespace ScriptComponents.My
{
  /// <summary>
  /// The Visual Basic "My" object of this assembly: the machine the code runs on.
  /// </summary>
  internal static class MyProject
  {
    private static readonly Microsoft.VisualBasic.Devices.Computer computer = new Microsoft.VisualBasic.Devices.Computer();

    internal static Microsoft.VisualBasic.Devices.Computer Computer
    {
      get { return computer; }
    }
  }
}
