// The toolbar plug-in (008) runs through the host start (stubs/Host: plug-in load and shutdown, command dispatch) on
// workspace files the tests make in one data folder; the workspace model is then driven as the plug-in leaves it.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using MIROZO.UI;
using Rhino.UI;
using Rhino.UI.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ToolbarsTests
{
  static readonly string Data = Path.Combine(Path.GetTempPath(), "rui-tests-" + Guid.NewGuid().ToString("N"));
  static readonly Lazy<string> Started = new Lazy<string>(() => Run(""));

  /// <summary>One host run with the plug-in: load, the input's commands, shutdown.</summary>
  static string Run(string input)
  {
    var output = new StringWriter();
    TextReader oldIn = Console.In;
    TextWriter oldOut = Console.Out;
    Console.SetIn(new StringReader(input));
    Console.SetOut(output);
    try
    {
      var main = Type.GetType("Host.Program, Host", true).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      main.Invoke(null, new object[] { new[] { "--data", Data, typeof(Toolbars.ToolbarsPlugIn).Assembly.Location } });
    }
    finally
    {
      Console.SetIn(oldIn);
      Console.SetOut(oldOut);
    }
    return output.ToString();
  }

  static string PathOf(string folder, string name)
  {
    Directory.CreateDirectory(Path.Combine(Data, folder));
    return Path.Combine(Data, folder, name + ".rui");
  }

  static RuiFile NewFile(string folder, string name)
  {
    Assert.NotNull(Started.Value);
    return RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.NewFile(PathOf(folder, name), null));
  }

  static void Close(RuiFile file)
  {
    RuiEnvironment.FileCollection.CloseFile(RuiEnvironment.FileCollection.FileIndex(file.ID), false, true);
  }

  static Bitmap Filled(Color color)
  {
    var bitmap = new Bitmap(20, 20);
    using (var g = Graphics.FromImage(bitmap))
      g.Clear(color);
    return bitmap;
  }

  /// <summary>A macro with a tooltip in English and German and a bitmap of one color.</summary>
  static Macro AddMacro(RuiFile file, string name, string script, Color color)
  {
    using (var macro = new Macro())
    using (var bitmap = Filled(color))
    {
      macro.CreateID();
      macro.TextString = name;
      macro.Script = script;
      macro.ToolTipString = name + " tip";
      macro.ToolTip.SetLocaleText(1031, name + " Tipp");
      macro.BitmapID = file.Bitmaps.AddItem(bitmap);
      return file.Macros.ItemFrom(file.Macros.AddItem(macro));
    }
  }

  static ToolBarItem AddButton(ToolBar toolbar, Macro macro)
  {
    using (var item = new ToolBarItem())
    {
      item.CreateID();
      item.TextString = macro.TextString;
      item.LeftMacroID = macro.ID;
      return toolbar.ItemFrom(toolbar.AddItem(item));
    }
  }

  static MenuItem NewMenuItem(string text, Guid macro)
  {
    var item = new MenuItem();
    item.CreateID();
    item.TextString = text;
    item.MacroID = macro;
    return item;
  }

  static Color SmallPixel(RuiFile file, Guid bitmap)
  {
    return file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, bitmap, true).GetPixel(8, 8);
  }

  static string[] HostMenu(IntPtr menu)
  {
    return Enumerable.Range(0, MenuItemCount(menu)).Select(i => RuiManager.MenuString(menu, i)).ToArray();
  }

  [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetMenuItemCount")]
  static extern int MenuItemCount(IntPtr menu);
  [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSubMenu")]
  static extern IntPtr SubMenu(IntPtr menu, int pos);

  [Fact]
  public void StringListSettingsPrintWhatWasStored()
  {
    string output = Run("testStringListSettings\n");
    Assert.Contains("TestStringList(False)  ()", output);
    Assert.Contains("TestProgramDataStringList(True)  (A;B;C;D;E;F)", output);
    Assert.Matches(@"TestProgramDataStringList\(True\)  \(\)\r?\ntestStringListSettings result: Success", output);
  }

  [Fact]
  public void DarkmodeCommandFlipsTheFlag()
  {
    bool before = Toolbars.Commands.TestDarkmodeToolbars.DarkMode;
    Assert.Contains("TestDarkmodeToolbars result: Success", Run("TestDarkmodeToolbars\n"));
    Assert.NotEqual(before, Toolbars.Commands.TestDarkmodeToolbars.DarkMode);
  }

  [Fact]
  public void ToolTipDurationRefusesLessThan500()
  {
    string output = Run("-TestSetToolTipDuration\n400\n800\n");
    Assert.Contains("Number must be greater than or equal to 500", output);
    Assert.Contains("TestSetToolTipDuration result: Success", output);
    Assert.Equal(800, RuiSettings.ToolTipDuration);
  }

  [Fact]
  public void StartOpensTheDefaultWorkspaceAndShutdownKeepsIt()
  {
    Run("");
    string path = Rhino.ApplicationSettings.FileSettings.DefaultRuiFile;
    string first = File.ReadAllText(path);
    Assert.Single(Regex.Matches(first, "<tool_bar_group "));
    Assert.Contains("visible=\"True\" floating=\"True\"", first);
    Run("");
    Assert.Equal(Regex.Match(first, "guid=\"([^\"]+)\"").Value, Regex.Match(File.ReadAllText(path), "guid=\"([^\"]+)\"").Value);
    Assert.True(File.Exists(Path.Combine(Data, "UI", "System", "$$MRU_Tool_Bar$$.rui.dictionary")));
  }

  [Fact]
  public void SavedFileKeepsBackupAndIsRestoredFromIt()
  {
    RuiFile file = NewFile("backup", "work");
    string path = file.FileName;
    ToolBarGroup group = file.ToolBarGroups[0];
    Assert.Contains(MRhinoDockBarManager.DockBars, bar => bar.DockBarID == group.DockBarID && bar.IsVisible());
    group.Visible = false;
    AddButton(file.ToolBars[0], AddMacro(file, "Line", "_Line", Color.Red));
    Assert.True(file.SaveFile(true));
    Assert.Contains("_Line", File.ReadAllText(path));
    Assert.DoesNotContain("_Line", File.ReadAllText(path + ".rui_bak"));
    Close(file);
    Assert.DoesNotContain(MRhinoDockBarManager.DockBars, bar => bar.DockBarID == group.DockBarID);

    File.Delete(path);
    RuiFile restored = RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.LoadFile(path, true, true, false));
    Assert.True(File.Exists(path));
    Assert.Equal(0, restored.Macros.Count);
    Assert.True(restored.ToolBarGroups[0].Visible);
    Close(restored);
  }
}
