/*
 * Wraps the plug-in's persistent settings store in typed static properties. Each property reads a
 * named key with a built-in default and writes back under the same key. Some setters clamp or
 * replace out-of-range values before storing. The recent-folder properties share keys, so open and
 * save history can be kept apart or synchronized. LoadEditorSettings applies a fixed base look
 * plus stored overrides to an editor control, using ParseEnum for enum values stored as text, and
 * the help-file lookup caches its result in a static field.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;

using Rhino;
using Rhino.UI;

namespace Utility

{
  /// <summary>
  /// Apart from the help path, nothing is cached here: every get and set goes to
  /// EditScriptPlugIn.ThePlugIn.Settings, so the plug-in and its settings must exist before any
  /// member is used.
  /// </summary>
  static class PersistentSettings
  {
    /// <summary>
    /// Returned by DefaultHeader while no header is stored. The lines end in CRLF, and the {DATE}
    /// and {TIME} markers are left as plain text here.
    /// </summary>
    public const string BaseDefaultHeader =
      "Option Explicit\r\n" +
      "'Script written by <insert name>\r\n" +
      "'Script copyrighted by <insert company name>\r\n" +
      "'Script version {DATE} {TIME}\r\n" +
      "\r\n" +
      "Call Main()\r\n" +
      "Sub Main()\r\n" +
      "\r\n" +
      "End Sub";

    public static bool LinkToRhinoMainWnd
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("LinkToRhinoMainWnd", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("LinkToRhinoMainWnd", value); }
    }

    public static bool HideDuringExecution
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("HideDuringExecution", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("HideDuringExecution", value); }
    }

    public static bool DisplayReturnPrompt
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("DisplayReturnPrompt", false); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("DisplayReturnPrompt", value); }
    }

    public static bool BreakPoint_PerLine
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("BreakPoint_PerLine", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("BreakPoint_PerLine", value); }
    }

    public static bool BreakPoint_Store
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("BreakPoint_Store", false); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("BreakPoint_Store", value); }
    }

    public static bool BreakPoint_PreventInvalid
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("BreakPoint_PreventInvalid", false); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("BreakPoint_PreventInvalid", value); }
    }

    /// <summary>
    /// LocalOpenHistory and LocalSaveHistory use the same keys that the recent-folder getters read
    /// directly, so a key or default changed here must be changed there as well.
    /// </summary>
    public static bool LocalOpenHistory
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("LocalOpenHistory", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("LocalOpenHistory", value); }
    }

    public static bool LocalSaveHistory
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("LocalSaveHistory", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("LocalSaveHistory", value); }
    }

    /// <summary>
    /// When true, both recent-folder getters return the shared MostRecentIOFolder value instead of
    /// their own keys.
    /// </summary>
    public static bool SynchronizeFolderHistory
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("SynchronizeFolderHistory", false); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("SynchronizeFolderHistory", value); }
    }

    public static bool PromptSaveAllOnClose
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("PromptSaveAllOnClose", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("PromptSaveAllOnClose", value); }
    }

    /// <summary>
    /// The setter clamps to 1..50, e.g. 0 stores 1 and 80 stores 50. The getter does not clamp, so
    /// a value put into the store by other means comes back unchanged.
    /// </summary>
    public static int MRUCount
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetInteger("MRUCount", 15); }
      set
      {
        value = Rhino.RhinoMath.Clamp(value, 1, 50);
        EditScriptPlugIn.ThePlugIn.Settings.SetInteger("MRUCount", value);
      }
    }

    public static string DefaultHeader
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetString("DefaultHeader", BaseDefaultHeader); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetString("DefaultHeader", value); }
    }

    public static System.Drawing.Point BreakPointViewerLocation
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetPoint("BreakPointViewerLocation", new System.Drawing.Point(0, 0)); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetPoint("BreakPointViewerLocation", value); }
    }

    public static System.Drawing.Size BreakPointViewerSize
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetSize("BreakPointViewerSize", new System.Drawing.Size(400, 180)); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetSize("BreakPointViewerSize", value); }
    }

    public static int BreakPointViewerTextArea
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetInteger("BreakPointViewerTextArea", 100); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetInteger("BreakPointViewerTextArea", value); }
    }

    /// <summary>
    /// Cache for FindDefaultRhinoScriptHelpFile. null means no lookup has run yet, and an empty
    /// string means the lookup ran and found no file.
    /// </summary>
    static string g_rhinoscripthelp_path = null;
    /// <summary>
    /// Builds the help-file path in the Plug-ins folder under the install folder. If the file is
    /// missing, it shows an error message once and caches "". Later calls then return "" without
    /// checking the disk or showing the message again, so a file added afterward is not found while
    /// the static field lives.
    /// </summary>
    public static string FindDefaultRhinoScriptHelpFile()
    {
      if (g_rhinoscripthelp_path == null)
      {
        string rh_plugin_folder = Path.Combine(Rhino.ApplicationSettings.FileSettings.InstallFolder.FullName, "Plug-ins");
        string rhinoscripthelp = Path.Combine(rh_plugin_folder, "RhinoScript.chm");
        if (!File.Exists(rhinoscripthelp))
        {
          Dialogs.ShowMessage("RhinoScript helpfile could not be found\nat this location:\n" + rhinoscripthelp, "RhinoScript Error", ShowMessageButton.OK, ShowMessageIcon.Error);
          rhinoscripthelp = "";
        }
        g_rhinoscripthelp_path = rhinoscripthelp;
      }
      return g_rhinoscripthelp_path;
    }

    public static string RhinoScriptHelpPath
    {
      // The default argument is evaluated on every get, so the first read runs the help-file
      // search, and its message box if the file is missing, even when a path is already stored.
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetString("RhinoScriptHelpPath", FindDefaultRhinoScriptHelpFile()); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetString("RhinoScriptHelpPath", value); }
    }

    public const string DefaultMSDNHelpUrl = "http://msdn.microsoft.com/library/en-us/script56/html/ddfa5183-d458-41bc-a489-070296ced968.asp";
    public static string MSDNHelpUrl
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetString("MSDNHelpUrl", DefaultMSDNHelpUrl); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetString("MSDNHelpUrl", value); }
    }

    public static string CustomHelpPath
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetString("CustomHelpPath", ""); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetString("CustomHelpPath", value); }
    }

    public static string CustomHelpTag
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetString("CustomHelpTag", "Custom help..."); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetString("CustomHelpTag", value); }
    }

    /// <summary>
    /// The three column defaults add up to 100 (30 + 45 + 25).
    /// </summary>
    public static double VariableListColumn1_Width
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetDouble("VariableListColumn1_Width", 30.0); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetDouble("VariableListColumn1_Width", value); }
    }
    public static double VariableListColumn2_Width
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetDouble("VariableListColumn2_Width", 45.0); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetDouble("VariableListColumn2_Width", value); }
    }
    public static double VariableListColumn3_Width
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetDouble("VariableListColumn3_Width", 25.0); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetDouble("VariableListColumn3_Width", value); }
    }

    public static Color Editor_BackColor
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetColor("Editor.BackColor", SystemColors.Window); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetColor("Editor.BackColor", value); }
    }

    /// <summary>
    /// Returns "" when open history is off. Otherwise it returns the shared MostRecentIOFolder when
    /// SynchronizeFolderHistory is on, else its own key. These keys are read directly, with the
    /// same defaults as LocalOpenHistory and SynchronizeFolderHistory, so those defaults must stay
    /// in step.
    /// </summary>
    public static string MostRecentOpenFolder
    {
      get
      {
        var s = EditScriptPlugIn.ThePlugIn.Settings;
        bool history_enabled = s.GetBool("LocalOpenHistory", true);
        if (!history_enabled)
          return "";

        bool sync = s.GetBool("SynchronizeFolderHistory", false);
        if (sync)
          return s.GetString("MostRecentIOFolder", "");
        return s.GetString("MostRecentOpenFolder", "");
      }
      // Takes a file path and stores its directory under both the shared key and the open-specific
      // key, so a recent folder is found whether or not synchronization is switched on later. E.g.
      // "C:\Scripts\a.rvb" stores "C:\Scripts" if that folder exists. A value with no directory
      // part, a null value, or a folder that does not exist changes nothing.
      set
      {
        var path = Path.GetDirectoryName(value);
        if (path != null && Directory.Exists(path))
        {
          EditScriptPlugIn.ThePlugIn.Settings.SetString("MostRecentIOFolder", path);
          EditScriptPlugIn.ThePlugIn.Settings.SetString("MostRecentOpenFolder", path);
        }
      }
    }

    /// <summary>
    /// Mirrors MostRecentOpenFolder, gated by LocalSaveHistory and falling back to the
    /// MostRecentSaveFolder key.
    /// </summary>
    public static string MostRecentSaveFolder
    {
      get
      {
        var s = EditScriptPlugIn.ThePlugIn.Settings;
        bool history_enabled = s.GetBool("LocalSaveHistory", true);
        if (!history_enabled)
          return "";

        bool sync = s.GetBool("SynchronizeFolderHistory", false);
        if (sync)
          return s.GetString("MostRecentIOFolder", "");
        return s.GetString("MostRecentSaveFolder", "");
      }
      // Writing a save location also updates MostRecentIOFolder, which the open getter reads while
      // history is synchronized.
      set
      {
        var path = Path.GetDirectoryName(value);
        if (path != null && Directory.Exists(path))
        {
          EditScriptPlugIn.ThePlugIn.Settings.SetString("MostRecentIOFolder", path);
          EditScriptPlugIn.ThePlugIn.Settings.SetString("MostRecentSaveFolder", path);
        }
      }
    }

    public static bool Editor_AutoCompletion
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("Editor_AutoCompletion", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("Editor_AutoCompletion", value); }
    }

    public static bool Editor_HyperText_HighlightUrls
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("Editor_HyperText_HighlightUrls", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("Editor_HyperText_HighlightUrls", value); }
    }

    /// <summary>
    /// Uses the key SyntaxEdit_SyntaxErrorsHints, which LoadEditorSettings also reads for
    /// SyntaxPaint.SyntaxErrorsHints.
    /// </summary>
    public static bool Editor_SyntaxErrorsHints
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("SyntaxEdit_SyntaxErrorsHints", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("SyntaxEdit_SyntaxErrorsHints", value); }
    }

    public static bool Editor_Reformat
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("Editor_Reformat", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("Editor_Reformat", value); }
    }

    public static bool MainWindow_LibTreeVisible
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("MainWindow_LibTreeVisible", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("MainWindow_LibTreeVisible", value); }
    }

    public static bool ShowCodeBlocks
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("ShowCodeBlocks", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("ShowCodeBlocks", value); }
    }

    /// <summary>
    /// Shares the key Editor.WhiteSpace.Visible with LoadEditorSettings, which copies it into
    /// WhiteSpace.Visible.
    /// </summary>
    public static bool ShowWhiteSpace
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("Editor.WhiteSpace.Visible", false); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("Editor.WhiteSpace.Visible", value); }
    }

    public static bool ShowLineNumbers
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("ShowLineNumbers", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("ShowLineNumbers", value); }
    }

    public static bool ShowToolbars
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("ShowToolbars", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("ShowToolbars", value); }
    }

    public static bool ShowMethodBrowser
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetBool("ShowMethodBrowser", true); }
      set { EditScriptPlugIn.ThePlugIn.Settings.SetBool("ShowMethodBrowser", value); }
    }

    /// <summary>
    /// Widths below 20 are replaced by 250 rather than clamped, e.g. 19 stores 250 and 20 stores
    /// 20.
    /// </summary>
    public static int MainWindow_LibTreeWidth
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetInteger("MainWindow_LibTreeWidth", 250); }
      set
      {
        if(value < 20)
          value = 250;
        EditScriptPlugIn.ThePlugIn.Settings.SetInteger("MainWindow_LibTreeWidth", value);
      }
    }

    /// <summary>
    /// Clamped to 1..16 before storing, e.g. 0 becomes 1 and 32 becomes 16.
    /// </summary>
    public static int Editor_SyntaxSettings_TabStops
    {
      get { return EditScriptPlugIn.ThePlugIn.Settings.GetInteger("Editor.SyntaxSettings.TabStops", 4); }
      set
      {
        value = RhinoMath.Clamp(value, 1, 16);
        EditScriptPlugIn.ThePlugIn.Settings.SetInteger("Editor.SyntaxSettings.TabStops", value);
      }
    }

    /// <summary>
    /// Reads a string key and converts it with a case-sensitive Enum.Parse, which also accepts a
    /// comma-separated list of names or a number. An absent, empty or whitespace-only value returns
    /// Default. Text that names no member of T makes Enum.Parse throw, and T must be an enum type.
    /// </summary>
    public static T ParseEnum<T>(string StorageID, T Default)
    {
      string settings = EditScriptPlugIn.ThePlugIn.Settings.GetString(StorageID, "");
      if(!string.IsNullOrEmpty(settings) && settings.Trim().Length > 0)
      {
        object result = Enum.Parse(typeof(T), settings);
        if(result != null)
          return (T) result;
      }
      return Default;
    }

    /// <summary>
    /// Applies a fixed base appearance from system colors, then overlays values from the settings
    /// store, each with its own default. An exception, including one from ParseEnum on bad stored
    /// text, goes to HostUtils.ExceptionReport instead of propagating, and every step after the
    /// failing one is skipped.
    /// </summary>
    public static void LoadEditorSettings(Alternet.Editor.SyntaxEdit iControl)
    {
      try
      {
        // These colors and options are set on every call and are not read from the settings store.
        iControl.BackColor = SystemColors.Window;
        iControl.Gutter.LineNumbersBackColor = SystemColors.Control;
        iControl.Gutter.LineNumbersForeColor = SystemColors.ControlText;
        iControl.LineSeparator.ContentDividerColor = SystemColors.ControlDark;
        iControl.LineSeparator.HighlightBackColor = SystemColors.Highlight;
        iControl.LineSeparator.HighlightForeColor = SystemColors.HighlightText;
        iControl.Selection.BackColor = SystemColors.Highlight;
        iControl.Selection.BorderColor = Color.Red;
        iControl.Selection.ForeColor = SystemColors.HighlightText;

        iControl.AllowDrop = true;
        // Indentation is kept as tab characters.
        iControl.Lines.UseSpaces = false;
        iControl.Gutter.Visible = true;
        iControl.WrapAtMargin = false;
        iControl.CodeCompletionBox.AutoSize = true;
        iControl.CodeCompletionBox.CompletionFlags = (Alternet.Editor.CodeCompletion.CodeCompletionFlags)1835;

        iControl.CodeCompletionHint.AutoHide = false;
        iControl.CodeCompletionHint.AutoSize = true;
        iControl.CodeCompletionHint.Sizeable = false;

        iControl.Outlining.OutlineOptions = (Alternet.Editor.OutlineOptions)14;

        // Values from here on are read straight from the store, not through this class's
        // properties, so where keys overlap, the names and defaults must match those properties.
        var s = EditScriptPlugIn.ThePlugIn.Settings;
        iControl.HyperText.UrlColor = s.GetColor("Editor.HyperText.UrlColor", SystemColors.HotTrack);
        iControl.AutoCorrection = s.GetBool("SyntaxEdit_AutoCorrection", true);
        iControl.SyntaxPaint.SyntaxErrorsHints = s.GetBool("SyntaxEdit_SyntaxErrorsHints", true);
        // Enum-valued options are stored as text and converted by ParseEnum. The cast values are
        // used only when nothing is stored.
        iControl.Gutter.Options = ParseEnum<Alternet.Editor.GutterOptions>("Editor.Gutter.Options", (Alternet.Editor.GutterOptions)11);
        iControl.WordWrap = s.GetBool("SyntaxEdit_WordWrap", false);
        iControl.Braces.BackColor = s.GetColor("Editor.Braces.BackColor", Color.OrangeRed);
        iControl.Braces.ForeColor = s.GetColor("Editor.Braces.ForeColor", Color.Black);
        iControl.LineSeparator.Options = ParseEnum<Alternet.Editor.SeparatorOptions>("Editor.LineSeparator.Options", (Alternet.Editor.SeparatorOptions)16);
        iControl.Outlining.AllowOutlining = s.GetBool("Editor.Outlining.AllowOutlining", true);
        iControl.Outlining.OutlineColor = s.GetColor("Editor.Outlining.OutlineColor", SystemColors.ControlDark);
        iControl.Selection.Options = ParseEnum<Alternet.Editor.SelectionOptions>("Editor.Selection.Options", (Alternet.Editor.SelectionOptions)4864);
        iControl.WhiteSpace.Visible = s.GetBool("Editor.WhiteSpace.Visible", false);
        iControl.WhiteSpace.SymbolColor = s.GetColor("Editor.WhiteSpace.SymbolColor", SystemColors.Control);
        // Each whitespace marker is stored as a single character and falls back to the symbol
        // shown.
        iControl.WhiteSpace.EofSymbol = s.GetChar("Editor.WhiteSpace.EofSymbol", '□');
        iControl.WhiteSpace.EolSymbol = s.GetChar("Editor.WhiteSpace.EolSymbol", '¶');
        iControl.WhiteSpace.SpaceSymbol = s.GetChar("Editor.WhiteSpace.SpaceSymbol", '·');
        iControl.WhiteSpace.TabSymbol = s.GetChar("Editor.WhiteSpace.TabSymbol", '»');
        iControl.WhiteSpace.WordWrapSymbol = s.GetChar("Editor.WhiteSpace.WordWrapSymbol", '◊');
        // Line styles are cleared and rebuilt on each call, so any line styles added to the
        // control before this call are removed.
        iControl.LineStyles.Clear();
        iControl.LineStyles.AddLineStyle("Breakpoint", Color.White, Color.Maroon, Color.Transparent, 1, (Alternet.Editor.LineStyleOptions)1);
        iControl.LineStyles.AddLineStyle("InactiveBreakpoint", Color.Black, Color.White, Color.Transparent, 2, Alternet.Editor.LineStyleOptions.None);
        iControl.LineStyles.AddLineStyle("InvalidBreakPoint", Color.Black, Color.DarkOrange, Color.Transparent, 3, (Alternet.Editor.LineStyleOptions)1);
        iControl.LineStyles.AddLineStyle("AutomaticField", Color.Black, Color.PaleVioletRed, Color.Transparent, -1, Alternet.Editor.LineStyleOptions.None);

        // Lexer colors are overridden only when the control has a lexer with a scheme. Each
        // style's key is built from its name, e.g. a style named "Comment" reads
        // "Editor.Lexer.Comment.ForeColor". The style's current color is the default, so styles
        // with no stored color keep their scheme color.
        if(iControl.Lexer != null && iControl.Lexer.Scheme != null)
        {
          foreach(Alternet.Syntax.Lexer.ILexStyle lexStyle in iControl.Lexer.Scheme.Styles)
            lexStyle.ForeColor = EditScriptPlugIn.ThePlugIn.Settings.GetColor("Editor.Lexer." + lexStyle.Name + ".ForeColor", lexStyle.ForeColor);
        }
      }
      catch(Exception ex)
      {
        Rhino.Runtime.HostUtils.ExceptionReport(ex);
      }
    }
  }
}
