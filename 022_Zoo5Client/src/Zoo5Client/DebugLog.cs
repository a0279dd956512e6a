namespace Zoo5Client
{
  /// <summary>
  /// The licence manager's trace, written to the debug output.
  /// </summary>
  static class DebugLog
  {
    public static void LogString(string text)
    {
      System.Diagnostics.Debug.WriteLine(text, "Zoo5Client");
    }
  }
}
