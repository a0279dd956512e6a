// Stand-in for the CAD host's string localization: no string tables here, so the English text is the answer.
namespace Rhino.UI
{
  public static class Localization
  {
    public static string LocalizeString(string english, int contextId) { return english; }
    public static string LocalizeString(string english, object assemblyOrObject, int contextId) { return english; }
    public static LocalizeStringPair LocalizeCommandOptionName(string english, int contextId) { return new LocalizeStringPair(english, english); }
    public static LocalizeStringPair LocalizeCommandOptionValue(string english, int contextId) { return new LocalizeStringPair(english, english); }

    /// <summary>Localizes a form's or control's texts: they are English already.</summary>
    public static void LocalizeForm(System.Windows.Forms.Control control) { }

    /// <summary>Sets the language the host localizes to (a Windows locale id, e.g. 1033).</summary>
    public static void SetLanguageId(int id) { Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier = id; }
  }
}
