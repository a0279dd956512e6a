namespace MIROZO.RhinoApp.Settings
{
  /// <summary>
  /// Provides access to the appearance settings for the Rhino application.
  /// </summary>
  public abstract class AppearanceSettings
  {
    #region enums

    /// <summary>
    /// Appearance bar position.
    /// </summary>
    public enum PromptPosition
    {
      /// <summary>Above graphics.</summary>
      Top = 0,
      /// <summary>Below graphics.</summary>
      Bottom = 1,
      /// <summary>Over graphics.</summary>
      Floating = 2,
      /// <summary>Hidden.</summary>
      Hidden = 3
    }

    #endregion
  }
}
