/*
 * Loads help topic IDs and command help links from text resources embedded in an assembly, then
 * uses them to open help for a topic key. A single shared instance is created lazily and loads
 * from the calling assembly; InitializePlugIn reloads both tables from another assembly and help
 * file. DoHelp resolves a key to a link or a numeric ID, falls back to the undocumented keys for
 * unknown names, and either hands the ID to a native call or opens the help file through Windows
 * Forms help.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace RhinoWindows.Forms.Help
{
  public sealed class HelpDictionary
  {
    #region members

    /// <summary>
    /// Lazily created shared instance; there is no locking around its creation.
    /// </summary>
    static HelpDictionary m_HelpDictionary;

    public static HelpDictionary Dictionary
    {
      get
      {
        return m_HelpDictionary ?? (m_HelpDictionary = new HelpDictionary());
      }
    }

    /// <summary>
    /// Substrings used to find the embedded resources. A resource matches when its manifest name
    /// contains this text, and the first match wins.
    /// </summary>
    string m_sHelpIDResource = ".rhinohelp.h";
    string m_sHelpLinksResource = ".help_links.h";
    /// <summary>
    /// Fallback keys used when a requested topic is in neither table; InitializePlugIn can replace
    /// them.
    /// </summary>
    string m_sUndocumentedCommandKey = "IDH_UNDOCUMENTED_COMMAND";
    string m_sUndocumentedURLKey = "UNDOCUMENTED";

    /// <summary>
    /// Help names mapped to numeric IDs, read from "#define" lines.
    /// </summary>
    readonly Dictionary<string, UInt32> m_DictionaryHelpIDs = new Dictionary<string, UInt32>();
    /// <summary>
    /// Command names mapped to help URLs, read from RH_HELPCOMMAND_LINK lines.
    /// </summary>
    readonly Dictionary<string, string> m_DictionaryHelpLinks = new Dictionary<string, string>();

    #endregion

    #region constructor

    /// <summary>
    /// Reached only through the Dictionary property, so both tables are filled before the instance
    /// is handed out.
    /// </summary>
    private HelpDictionary()
    {
      Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();

      LoadHelpIDs(callingAssembly);
      LoadHelpLinks(callingAssembly);
    }
    #endregion

    /// <summary>
    /// Replaces the help path, resource substrings and fallback keys, then reloads both tables from
    /// the assembly that called this method. Earlier entries are cleared, so only one assembly's
    /// help is loaded at a time.
    /// </summary>
    public void InitializePlugIn(string help_file_path, string embedded_help_id_resource, string embedded_help_links_resource, string undocumented_command_key, string undocumented_url_key)
    {
      m_sHelpPath = help_file_path;
      m_sHelpIDResource = embedded_help_id_resource;
      m_sHelpLinksResource = embedded_help_links_resource;
      m_sUndocumentedCommandKey = undocumented_command_key;
      m_sUndocumentedURLKey = undocumented_url_key;
      Assembly callingAssembly = System.Reflection.Assembly.GetCallingAssembly();

      LoadHelpIDs(callingAssembly);
      LoadHelpLinks(callingAssembly);
    }

    /// <summary>
    /// Parses lines shaped like "#define NAME VALUE". Splitting on space, tab and CR turns "#define
    /// IDH_LINE 42\r" into ["#define", "IDH_LINE", "42", ""], which adds IDH_LINE → 42. With two
    /// spaces in a row, items[2] is empty and the line is skipped.
    /// </summary>
    private void LoadHelpIDs(Assembly assembly)
    {
      m_DictionaryHelpIDs.Clear();

      if (null != m_DictionaryHelpIDs && m_DictionaryHelpIDs.Count < 1)
      {
        // Find the resource name
        String[] aResourceNames = assembly.GetManifestResourceNames();
        string sResourceName = String.Empty;
        for (int i = 0; String.IsNullOrEmpty(sResourceName) && i < aResourceNames.Length; i++)
        {
          if (aResourceNames[i].Contains(m_sHelpIDResource))
            sResourceName = aResourceNames[i];
        }

        // open the resource stream and add the values to the Dictionary
        if (!String.IsNullOrEmpty(sResourceName))
        {
          Stream stream = assembly.GetManifestResourceStream(sResourceName);
          if (null != stream)
          {
            StreamReader reader = new StreamReader(stream);
            string str = reader.ReadToEnd();

            if (!String.IsNullOrEmpty(str))
            {
              // break str into separate lines(range/id items)
              char[] delimit = new char[] { '\n' };
              String[] stringSeparators = str.Split(delimit);
              if (null != stringSeparators)
              {
                char[] chDelim = {' ', '\t', '\r'};
                // Write each line to a string and parse to find values
                for (int i = 0; i < stringSeparators.Length; i++)
                {
                  // split each line into range(name) and id(value)
                  string[] items = stringSeparators[i].Split(chDelim);
                  // The "#define" comparison is case-sensitive. A value that is not an unsigned
                  // 32-bit integer is skipped by TryParse.
                  if (3 <= items.Length && 0 == String.Compare("#define", items[0], false) && !String.IsNullOrEmpty(items[1]) && !String.IsNullOrEmpty(items[2]))
                  {
                    // Add throws on a duplicate name; the empty catch drops that line, so the
                    // first definition is kept.
                    try
                    {
                      UInt32 nValue;
                      if (UInt32.TryParse(items[2], out nValue))
                        m_DictionaryHelpIDs.Add(items[1].ToString(), nValue);
                    }
                    catch
                    {
                    }
                  }
                } // for
              }
            }

            reader.Close();
          }
        }
      }
    }

    /// <summary>
    /// Parses lines shaped like "RH_HELPCOMMAND_LINK (Name, url)". Splitting on parentheses, space,
    /// comma, tab and CR gives ["RH_HELPCOMMAND_LINK", "", "Name", "", "url", ""], with more empty
    /// items if a CR follows. That is why items 1, 3 and 5 must be empty. Without the space before
    /// "(", only five items result and the line is ignored.
    /// </summary>
    private void LoadHelpLinks(Assembly assembly)
    {
      m_DictionaryHelpLinks.Clear();

      if (null != m_DictionaryHelpIDs && m_DictionaryHelpLinks.Count < 1)
      {
        // Find the resource name
        String[] aResourceNames = assembly.GetManifestResourceNames();
        string sResourceName = String.Empty;
        for (int i = 0; String.IsNullOrEmpty(sResourceName) && i < aResourceNames.Length; i++)
        {
          if (aResourceNames[i].Contains(m_sHelpLinksResource))
            sResourceName = aResourceNames[i];
        }

        // open the resource stream and add the values to the Dictionary
        if (!String.IsNullOrEmpty(sResourceName))
        {
          Stream stream = assembly.GetManifestResourceStream(sResourceName);
          if (null != stream)
          {
            StreamReader reader = new StreamReader(stream);
            string str = reader.ReadToEnd();

            if (!String.IsNullOrEmpty(str))
            {
              // break str into separate lines(range/id items)
              char[] delimit = new char[] { '\n' };
              String[] stringSeparators = str.Split(delimit);
              char[] chDelim = { '(', ')', ' ', ',', '\t', '\r' };

              // Write each line to a string and parse to find values
              for (int i = 0; i < stringSeparators.Length; i++)
              {
                // split each line into range(name) and id(value)
                string[] items = stringSeparators[i].Split(chDelim);
                if (6 <= items.Length 
                  && 0 == String.Compare("RH_HELPCOMMAND_LINK", items[0], false)
                  && String.IsNullOrEmpty(items[1])
                  && !String.IsNullOrEmpty(items[2])
                  && String.IsNullOrEmpty(items[3])
                  && !String.IsNullOrEmpty(items[4])
                  && String.IsNullOrEmpty(items[5]))
                {
                  // Duplicate command names keep their first URL.
                  try
                  {
                    // items[2] is the command name, items[4] is the help URL
                    if (!m_DictionaryHelpLinks.ContainsKey(items[2]))
                    {
                      m_DictionaryHelpLinks.Add(items[2].ToString(), items[4]);
                    }
                  }
                  catch
                  {
                  }
                }
              } // for
            }

            reader.Close();
          }
        }
      }
    }

    #region public methods

    /// <summary>
    /// Set by InitializePlugIn or the setter; when empty, the getter falls back to Rhino's own help
    /// file path.
    /// </summary>
    private string m_sHelpPath;
    // Used by DoHelp to set the help path
    public string HelpFilePath
    {
      get
      {
        // An empty result from GetRhinoHelpFilePath is stored too, so the lookup runs again on the
        // next read.
        if (string.IsNullOrEmpty(m_sHelpPath))
        {
          m_sHelpPath = GetRhinoHelpFilePath();
        }

        return m_sHelpPath;
      }

      set
      {
        m_sHelpPath = value;
      }
    }

    /// <summary>
    /// Searches loaded assemblies for the first one whose full name contains "RhinoCommon" and
    /// stops there even if the type is not found. It then reads the static HelpFilePath property by
    /// reflection, giving an empty string if the type or property is absent.
    /// </summary>
    private static string GetRhinoHelpFilePath()
    {
      Type fileSettingsType = null;
      var assemblies = System.AppDomain.CurrentDomain.GetAssemblies();
      for (int i = 0; null == fileSettingsType && i < assemblies.Length; i++)
      {
        if (assemblies[i].FullName.Contains("RhinoCommon"))
        {
          fileSettingsType = assemblies[i].GetType("Rhino.ApplicationSettings.FileSettings");
          break;
        }
      }

      if (null != fileSettingsType)
      {
        PropertyInfo propInfo = fileSettingsType.GetProperty("HelpFilePath");
        if (propInfo != null)
        {
          return propInfo.GetValue(null, null) as string;
        }
      }

      return string.Empty;
    }

    public string GetCommandUrl(string sID)
    {
      string sURL = String.Empty;
      if (m_DictionaryHelpLinks.ContainsKey(sID))
      {
        string helpFile = HelpFilePath;
        // Check if this is the Rhino Help File
        if (0 != String.Compare(helpFile, GetRhinoHelpFilePath(), StringComparison.InvariantCultureIgnoreCase))
        {
           // Not Rhino help file so add the prefix information
          sURL = "mk:@MSITStore:" + helpFile + "::";
        }

        // Add the url link for the command
        sURL += m_DictionaryHelpLinks[sID];
      }

      return sURL;
    }

    public bool DoHelp(string sHelpTopicID)
    {
      return DoHelp(null, sHelpTopicID);
    }

    /// <summary>
    /// Returns true once help was shown or the native call succeeded; any exception gives false.
    /// </summary>
    public bool DoHelp(Control parent, string sHelpTopicID)
    {
      bool rc = false;
      try
      {

        string sKey = sHelpTopicID;
        // An unknown non-empty key falls back to the undocumented URL key if that is a known link,
        // and otherwise to the undocumented command key.
        if (!String.IsNullOrEmpty(sKey) && !m_DictionaryHelpIDs.ContainsKey(sKey) && !m_DictionaryHelpLinks.ContainsKey(sKey))
        {
          if (m_DictionaryHelpLinks.ContainsKey(UndocumentedURLKey))
            sKey = UndocumentedURLKey;
          else
            sKey = UndocumentedCommandKey;
        }

        // An empty key keeps these defaults, so the table of contents opens with "0" as the help
        // object.
        HelpNavigator helpNavigator = HelpNavigator.TableOfContents;
        UInt32 nTopicId = 0;
        string URL = null;
        if (!String.IsNullOrEmpty(sKey))
        {
          // Links are checked before numeric IDs, so a key present in both opens its URL.
          if (m_DictionaryHelpLinks.ContainsKey(sKey))
          {
            URL = m_DictionaryHelpLinks[sKey];
            helpNavigator = HelpNavigator.Topic;
          }
          else if(m_DictionaryHelpIDs.ContainsKey(sKey))
          {
            // When the help path equals Rhino's own path (ordinal, case-sensitive comparison), the
            // ID goes to the native call and its result is returned directly, skipping ShowHelp.
            if (0 == String.Compare(GetRhinoHelpFilePath(), HelpFilePath, StringComparison.Ordinal))
            {
              return UnsafeNativeMethods.CRhinoApp_DoHelp(m_DictionaryHelpIDs[sKey]);
            }
            nTopicId = m_DictionaryHelpIDs[sKey];
            helpNavigator = HelpNavigator.TopicId;
          }
        }

        object helpObj = String.IsNullOrEmpty(URL) ? nTopicId.ToString() : URL;
        string helpFile = HelpFilePath;

        // Call the help program
        System.Windows.Forms.Help.ShowHelp(parent, helpFile, helpNavigator, helpObj);
        rc = true;
      }
      catch (Exception /*ex*/)
      {
      }

      return rc;
    }

    /// <summary>
    /// Like DoHelp, but it only looks at the links table. An unknown ID falls back to the
    /// undocumented URL key, and if that is also unknown it returns false without showing anything.
    /// </summary>
    public bool DoHelpURL(Control parent, string helpLinkID)
    {
      bool rc = false;
      try
      {
        if (!String.IsNullOrEmpty(helpLinkID))
        {
          string sKey = helpLinkID;
          if (!m_DictionaryHelpLinks.ContainsKey(sKey))
            sKey = UndocumentedURLKey;

          if (m_DictionaryHelpLinks.ContainsKey(sKey))
          {
            string helpFile = HelpFilePath;
            
            // Call the help program
            System.Windows.Forms.Help.ShowHelp(parent, helpFile, HelpNavigator.Topic, m_DictionaryHelpLinks[sKey]);
            rc = true;
          }
        }
      }
      catch (Exception /*ex*/)
      {
      }

      return rc;
    }

    /// <summary>
    /// For example "Line" becomes "IDH_LINE_COMMAND". A null name throws a NullReferenceException.
    /// </summary>
    public string FormatCommandNameHelpID(string commandName)
    {
      return "IDH_" + commandName.ToUpper() + "_COMMAND";
    }    
    #endregion

    public string UndocumentedCommandKey
    {
      get
      { 
        return m_sUndocumentedCommandKey;
      }
    }

    public string UndocumentedURLKey
    {
      get
      {
        return m_sUndocumentedURLKey;
      }
    }
  }
}
