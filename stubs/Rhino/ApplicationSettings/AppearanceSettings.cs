// Stand-in for the CAD host's appearance settings, kept in memory.
namespace Rhino.ApplicationSettings
{
  public static partial class AppearanceSettings
  {
    /// <summary>The host's interface language as a Windows locale id; English (1033) unless set.</summary>
    public static int LanguageIdentifier { get; set; } = 1033;
  }
}
