using System.IO;
using Rhino.PlugIns;
using Rhino.UI;
using RhinoXmlUiDotNet;

namespace Toolbars
{
  /// <summary>
  /// The toolbar and menu plug-in. Its load makes the sidebars, opens the default workspace file (a new one with
  /// one toolbar in one group when there is none yet) with its menus and dock bars, and reads the most recently
  /// used toolbar file; at shutdown it saves what changed, closes the files and saves the MRU toolbar file. It gives
  /// the host's Options dialog its Toolbars page and its Updates and Statistics page.
  /// </summary>
  public class ToolbarsPlugIn : PlugIn
  {
    public ToolbarsPlugIn()
    {
      ThePlugIn = this;
    }

    public static ToolbarsPlugIn ThePlugIn { get; private set; }

    /// <summary>The host's menu manager.</summary>
    public MIROZO.UI.RuiManager RuiManager { get; } = new MIROZO.UI.RuiManager();

    public override PlugInLoadTime LoadTime => PlugInLoadTime.AtStartup;

    protected override LoadReturnCode OnLoad(ref string errorMessage)
    {
      Analytics.RegisterEventListeners();
      RhinoXmlUiRuiManager.CreateSidebars();
      RhinoXmlUiRuiManager.LoadingToolBars = true;
      string sDefault = Rhino.ApplicationSettings.FileSettings.DefaultRuiFile;
      if (File.Exists(sDefault) || File.Exists(sDefault + ".rui_bak"))
        RuiEnvironment.FileCollection.LoadFile(sDefault, true, true, false);
      else
      {
        Directory.CreateDirectory(Path.GetDirectoryName(sDefault));
        RuiEnvironment.FileCollection.NewFile(sDefault, null);
      }
      RhinoXmlUiRuiManager.LoadingToolBars = false;
      RuiEnvironment.MRUToolBarFile.MRUInitialize();
      MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
      return LoadReturnCode.Success;
    }

    /// <summary>The plug-in's pages of the host's Options dialog.</summary>
    protected override void OptionsDialogPages(System.Collections.Generic.List<OptionsDialogPage> pages)
    {
      pages.Add(new ToolBarsOptionsPage());
      pages.Add(new Updates.UpdatesAndStatisticsOptions());
    }

    protected override void OnShutdown()
    {
      RhinoXmlUiRuiManager.SavingFilesOnShutdown = true;
      for (int i = RuiEnvironment.FileCollection.Count - 1; i >= 0; i--)
        RuiEnvironment.FileCollection.CloseFile(i, RuiEnvironment.FileCollection.FileFrom(i).IsModified, true, true);
      RuiEnvironment.MRUToolBarFile.MRUSave();
      RhinoXmlUiRuiManager.SavingFilesOnShutdown = false;
    }
  }
}
