namespace MIROZO.RhinoApp.Settings
{
  /// <summary>
  /// Provides access to the setting Rhino uses for saving files.
  /// </summary>
  public abstract class FileSettings
  {
    /// <summary>
    /// Specifies how Rhino should react when the Clipboard is large.
    /// </summary>
    public enum ClipboardState
    {
      /// <summary>Keep data on Clipboard after the application exits.</summary>
      KeepData = 0,
      /// <summary>Delete data on Clipboard after the application exits.</summary>
      DeleteData = 1,
      /// <summary>Prompt me when keeping and deleting data on Clipboard after the application exits.</summary>
      PromptWhenBig = 2
    }
  }
}
