using System.IO;
using System.Runtime.InteropServices;
using Alternet.Syntax.Parsers.Advanced;
using Rhino.PlugIns;

[assembly: Guid("5b0f3c52-6e1d-4a4f-9d6b-2c7e8a41f3d9")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ScriptEditor.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ScriptComponents")]

/// <summary>
/// The script editor plug-in: its settings, its syntax server (one per plug-in) and its debug engine.
/// </summary>
public class EditScriptPlugIn : PlugIn
{
  Syntax.ScriptSyntaxServer m_syntax_server;

  public EditScriptPlugIn()
  {
    ThePlugIn = this;
  }

  public static EditScriptPlugIn ThePlugIn { get; private set; }

  /// <summary>The Resources folder beside the plug-in; it holds the *.syntaxml trees.</summary>
  public static DirectoryInfo ResourceFolder
  {
    get { return new DirectoryInfo(Path.Combine(Path.GetDirectoryName(typeof(EditScriptPlugIn).Assembly.Location), "Resources")); }
  }

  /// <summary>Windows Forms texts are localized when the host does not run in English.</summary>
  public static bool LoalizeWinForms
  {
    get { return Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier != 1033; }
  }

  public ScriptEditor.DebugEngine DebugEngine { get; } = new ScriptEditor.DebugEngine();

  /// <summary>A VBScript parser; with the script trees included, their objects serve code completion.</summary>
  public static VbScriptParser CreateDefaultVBScriptParser(bool iIncludeRhinoScriptTree)
  {
    var parser = new VbScriptParser();
    if (iIncludeRhinoScriptTree)
    {
      if (ThePlugIn.m_syntax_server == null)
        ThePlugIn.m_syntax_server = new Syntax.ScriptSyntaxServer();
      ThePlugIn.m_syntax_server.IncludeAllTrees(parser);
    }
    return parser;
  }
}
