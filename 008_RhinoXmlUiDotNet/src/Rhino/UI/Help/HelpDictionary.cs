/*
 * Provides one lazily created shared instance with a help call and a fixed key for undocumented
 * topics.
 */
using System.Collections.Generic;

namespace Rhino.UI.Help
{
  sealed class HelpDictionary
  {
    #region Singleton Implemenation
    static HelpDictionary g_help_dictionary;

    public static HelpDictionary Dictionary
    {
      get
      {
        return g_help_dictionary ?? (g_help_dictionary = new HelpDictionary());
      }
    }

    HelpDictionary()
    {
    }
    #endregion

    public bool DoHelp(string sHelpTopicId)
    {
      // Ignores the topic id and always returns false, so every request reads as unhandled.
      return false;
    }

    private const string UNDOCUMENTED_URL_KEY = "UNDOCUMENTED";
    public string UndocumentedURLKey
    {
      get
      {
        return UNDOCUMENTED_URL_KEY;
      }
    }
  }
}
