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

public partial class ToolbarsTests
{
  /// <summary>
  /// A fresh folder under the temp path for each test process; Run passes it to the host as its
  /// data folder and PathOf makes every workspace file inside it.
  /// </summary>
  internal static readonly string Data = Path.Combine(Path.GetTempPath(), "rui-tests-" + Guid.NewGuid().ToString("N"));
  /// <summary>
  /// One host run with empty input loads and shuts down the plug-in; NewFile and the hand-written
  /// file test read this value first, so it happens once before they drive RuiEnvironment directly.
  /// </summary>
  static readonly Lazy<string> Started = new Lazy<string>(() => Run(""));

  /// <summary>One host run with the plug-in and the example beside it: load, the input's commands, shutdown.</summary>
  internal static string Run(string input, string doc = null)
  {
    // The host reads its commands from Console.In and writes to Console.Out, so both are swapped
    // for the test's input and a buffer, then restored in the finally even if Main throws.
    var output = new StringWriter();
    TextReader oldIn = Console.In;
    TextWriter oldOut = Console.Out;
    Console.SetIn(new StringReader(input));
    Console.SetOut(output);
    try
    {
      // Main is looked up by reflection as a non-public static method; passing true to GetType
      // makes a missing Host assembly throw instead of returning null.
      var main = Type.GetType("Host.Program, Host", true).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
      var args = new[] { "--data", Data, typeof(Toolbars.ToolbarsPlugIn).Assembly.Location, typeof(RhinoXmlUiDotNetExample.FormBitmapsCommand).Assembly.Location };
      // With a doc, "--doc" and its path go before the data folder and the two assembly paths;
      // without one, the arguments are passed unchanged.
      main.Invoke(null, new object[] { null == doc ? args : new[] { "--doc", doc }.Concat(args).ToArray() });
    }
    finally
    {
      Console.SetIn(oldIn);
      Console.SetOut(oldOut);
    }
    return output.ToString();
  }

  /// <summary>
  /// Creates the folder on demand; for example PathOf("backup", "work") gives Data/backup/work.rui.
  /// </summary>
  static string PathOf(string folder, string name)
  {
    Directory.CreateDirectory(Path.Combine(Data, folder));
    return Path.Combine(Data, folder, name + ".rui");
  }

  static RuiFile NewFile(string folder, string name)
  {
    Assert.NotNull(Started.Value);
    // NewFile returns an index into the collection, and File turns it into the RuiFile.
    return RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.NewFile(PathOf(folder, name), null));
  }

  static void Close(RuiFile file)
  {
    // Files are closed by index, so the index is looked up from the file's ID at close time.
    RuiEnvironment.FileCollection.CloseFile(RuiEnvironment.FileCollection.FileIndex(file.ID), false, true);
  }

  static Bitmap Filled(Color color)
  {
    // A 20 by 20 bitmap of one color, so any pixel read back from a stored copy should carry that
    // color.
    var bitmap = new Bitmap(20, 20);
    using (var g = Graphics.FromImage(bitmap))
      g.Clear(color);
    return bitmap;
  }

  /// <summary>A macro with a tooltip in English and German and a bitmap of one color.</summary>
  static Macro AddMacro(RuiFile file, string name, string script, Color color)
  {
    // The local macro and bitmap are disposed on return; the macro returned is the collection's
    // item, fetched by the index AddItem gives.
    using (var macro = new Macro())
    using (var bitmap = Filled(color))
    {
      macro.CreateID();
      macro.TextString = name;
      macro.Script = script;
      macro.ToolTipString = name + " tip";
      // Locale 1031 holds the German tooltip; the round-trip test reads it back as "Arc Tipp".
      macro.ToolTip.SetLocaleText(1031, name + " Tipp");
      // The bitmap is stored in the file's own bitmaps, and the macro keeps only the ID that comes
      // back.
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
      // The button points to the macro by ID, which is why an import must carry macros along and
      // give them new IDs.
      item.LeftMacroID = macro.ID;
      return toolbar.ItemFrom(toolbar.AddItem(item));
    }
  }

  /// <summary>
  /// The item is returned undisposed; callers either wrap it in using or hand it straight to a
  /// menu's AddItem.
  /// </summary>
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
    // Reads pixel (8, 8) of the small extracted bitmap, which the tests compare against the fill
    // color set in AddMacro.
    return file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, bitmap, true).GetPixel(8, 8);
  }

  static string[] HostMenu(IntPtr menu)
  {
    // Lists the text at each position of a native menu, from 0 up to the count that
    // GetMenuItemCount reports.
    return Enumerable.Range(0, MenuItemCount(menu)).Select(i => RuiManager.MenuString(menu, i)).ToArray();
  }

  [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetMenuItemCount")]
  static extern int MenuItemCount(IntPtr menu);
  [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSubMenu")]
  static extern IntPtr SubMenu(IntPtr menu, int pos);
  /// <summary>
  /// MenuBarRedrawCount is imported by name from user32.dll; the menu test reads it before and
  /// after a close.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("user32.dll")]
  static extern int MenuBarRedrawCount();

  [Fact]
  public void StringListSettingsPrintWhatWasStored()
  {
    string output = Run("testStringListSettings\n");
    Assert.Contains("TestStringList(False)  ()", output);
    Assert.Contains("TestProgramDataStringList(True)  (A;B;C;D;E;F)", output);
    // The empty list must be printed on the line right before the result line; \r?\n accepts
    // either line ending.
    Assert.Matches(@"TestProgramDataStringList\(True\)  \(\)\r?\ntestStringListSettings result: Success", output);
  }

  [Fact]
  public void DarkmodeCommandFlipsTheFlag()
  {
    // DarkMode is static, so its value before the run is compared with its value after the run.
    bool before = Toolbars.Commands.TestDarkmodeToolbars.DarkMode;
    Assert.Contains("TestDarkmodeToolbars result: Success", Run("TestDarkmodeToolbars\n"));
    Assert.NotEqual(before, Toolbars.Commands.TestDarkmodeToolbars.DarkMode);
  }

  [Fact]
  public void ToolTipDurationRefusesLessThan500()
  {
    // The input lines are the command, 400, which is refused, and then 800, which the repeated
    // prompt accepts.
    string output = Run("-TestSetToolTipDuration\n400\n800\n");
    Assert.Contains("Number must be greater than or equal to 500", output);
    Assert.Contains("TestSetToolTipDuration result: Success", output);
    Assert.Equal(800, RuiSettings.ToolTipDuration);
  }

  [Fact]
  public void StartOpensTheDefaultWorkspaceAndShutdownKeepsIt()
  {
    // Two starts: the first writes the default workspace file, and the second must keep the same
    // group rather than make a new one.
    Run("");
    string path = Rhino.ApplicationSettings.FileSettings.DefaultRuiFile;
    string first = File.ReadAllText(path);
    Assert.Single(Regex.Matches(first, "<tool_bar_group "));
    Assert.Contains("visible=\"True\" floating=\"True\"", first);
    Run("");
    // Only the first guid attribute of each text is compared, including its quotes.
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
    // The group is hidden and a button is added only after the file exists, so the backup, which
    // lacks _Line, shows neither change.
    group.Visible = false;
    AddButton(file.ToolBars[0], AddMacro(file, "Line", "_Line", Color.Red));
    Assert.True(file.SaveFile(true));
    Assert.Contains("_Line", File.ReadAllText(path));
    Assert.DoesNotContain("_Line", File.ReadAllText(path + ".rui_bak"));
    Close(file);
    Assert.DoesNotContain(MRhinoDockBarManager.DockBars, bar => bar.DockBarID == group.DockBarID);

    // With the file gone, loading falls back to the .rui_bak beside it and writes the file again,
    // which gives an empty macro list and a visible group.
    File.Delete(path);
    RuiFile restored = RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.LoadFile(path, true, true, false));
    Assert.True(File.Exists(path));
    Assert.Equal(0, restored.Macros.Count);
    Assert.True(restored.ToolBarGroups[0].Visible);
    Close(restored);
  }

  [Fact]
  public void FilesOfOneNameGetFolderAliasesAndAreFoundByThem()
  {
    RuiFile first = NewFile("alias1", "tools"), second = NewFile("alias2", "tools");
    try
    {
      // Both files are named "tools"; the second is told apart by its folder, as "alias2.tools".
      Assert.Equal(new[] { "tools", "alias2.tools" }, new[] { first.FileAlias, second.FileAlias });
      second.ToolBars[0].TextString = "Mesh";
      Assert.Same(second.ToolBars[0], RuiEnvironment.FileCollection.ToolBarFromString("alias2.tools.Mesh"));
      Assert.Same(first.ToolBarGroups[0], RuiEnvironment.FileCollection.ToolBarGroupFromString("tools." + first.ToolBarGroups[0].TextString));
      // A bare name with no alias also resolves, here to the second file's group.
      Assert.Same(second.ToolBarGroups[0], RuiEnvironment.FileCollection.ToolBarGroupFromString("Mesh"));
    }
    finally
    {
      Close(second);
      Close(first);
    }
  }

  [Fact]
  public void DottedToolbarAndGroupNamesAreFoundAfterTheFileAlias()
  {
    RuiFile file = NewFile("dotted", "dotted");
    try
    {
      file.ToolBars[0].TextString = "Mesh.Tools";
      file.ToolBarGroups[0].TextString = "Mesh.Group";
      // Only the text before the first dot is taken as the alias, so "dotted.Mesh.Tools" still
      // finds "Mesh.Tools".
      Assert.Same(file.ToolBars[0], RuiEnvironment.FileCollection.ToolBarFromString("dotted.Mesh.Tools"));
      Assert.Same(file.ToolBarGroups[0], RuiEnvironment.FileCollection.ToolBarGroupFromString("dotted.Mesh.Group"));
    }
    finally { Close(file); }
  }

  [Fact]
  public void ImportedToolbarKeepsADisabledButtonDisabled()
  {
    RuiFile source = NewFile("enabled", "source"), target = NewFile("enabled", "target");
    try
    {
      // Enabled is set on the item that AddButton returns from the toolbar, not on a copy.
      AddButton(source.ToolBars[0], AddMacro(source, "Line", "_Line", Color.Red)).Enabled = false;
      ToolBar imported = target.ImportToolBarFromOtherFile(source.ToolBars[0]);
      // The imported button is the last item, because AddButton appended it.
      Assert.False(imported.ItemFrom(imported.Count - 1).Enabled);
    }
    finally
    {
      Close(target);
      Close(source);
    }
  }

  [Fact]
  public void ToolbarImportBringsLinkedToolbarsMacrosAndBitmaps()
  {
    RuiFile source = NewFile("import", "source"), target = NewFile("import", "target");
    try
    {
      ToolBar draw = source.ToolBars[0];
      draw.TextString = "Draw";
      ToolBar sub = source.ToolBars.ItemFrom(source.ToolBars.CreateNewToolBar());
      AddButton(sub, AddMacro(source, "Circle", "_Circle", Color.Blue));
      ToolBarItem link = AddButton(draw, AddMacro(source, "Line", "_Line", Color.Red));
      // The link is set on a clone that ModifyItem then writes back by the item's ID.
      using (ToolBarItem edit = link.Clone())
      {
        edit.LinkedToolBarID = sub.ID;
        edit.LinkStyle = ToolBarItem.kLinkStyle.Normal;
        draw.ModifyItem(link.ID, edit);
      }

      ToolBar imported = target.ImportToolBarFromOtherFile(draw);
      Assert.Equal("Draw", imported.TextString);
      ToolBarItem button = imported.ItemFrom(imported.Count - 1);
      // The imported macro has a new ID but the same script, and it belongs to the target file.
      Assert.NotEqual(source.Macros.ItemFrom("Line").ID, button.LeftMacroID);
      Assert.Equal("_Line", button.LeftMacro.Script);
      Assert.Same(target, button.LeftMacro.File);
      Assert.Equal(Color.Red.ToArgb(), SmallPixel(target, button.LeftMacro.BitmapID).ToArgb());
      ToolBar linked = button.LinkedToolBar;
      // Index 1 holds the added button, as in a toolbar from CreateNewToolBar the button follows
      // the item already at index 0.
      Assert.Equal("_Circle", linked.ItemFrom(1).LeftMacro.Script);
      Assert.Equal(Color.Blue.ToArgb(), SmallPixel(target, linked.ItemFrom(1).LeftMacro.BitmapID).ToArgb());
      // Adding the source toolbar to the target's group gives a toolbar with as many items as the
      // imported one.
      Assert.Equal(imported.Count, target.ToolBarGroups[0].AddToolBarAtIndex(draw, 1).ToolBar().Count);
    }
    finally
    {
      Close(target);
      Close(source);
    }
  }

  [Fact]
  public void MenuBitmapsOfToolbarsLinkedToEachOtherAreCachedOnce()
  {
    RuiFile file = NewFile("links", "each-other");
    try
    {
      ToolBar first = file.ToolBars[0];
      ToolBar second = file.ToolBars.ItemFrom(file.ToolBars.CreateNewToolBar());
      // The first pair links first to second and the second pair links second to first, so the
      // links form a cycle.
      foreach (var pair in new[] { new[] { first, second }, new[] { second, first } })
      {
        ToolBarItem button = AddButton(pair[0], AddMacro(file, pair[0].ID.ToString("N"), "_Line", Color.Red));
        using (ToolBarItem edit = button.Clone())
        {
          edit.LinkedToolBarID = pair[1].ID;
          edit.LinkStyle = ToolBarItem.kLinkStyle.Normal;
          pair[0].ModifyItem(button.ID, edit);
        }
      }

      // on its own thread with a small stack, so a walk that never ends fails here instead of hanging the run
      var walk = new System.Threading.Thread(first.CacheMenuBitmaps, 256 * 1024);
      walk.Start();
      // Join waits at most 10 seconds; true means the walk ended, and second being cached shows
      // the walk followed the link.
      Assert.True(walk.Join(10000));
      Assert.True(second.MenuBitmapsCached);
    }
    finally
    {
      Close(file);
    }
  }

  [Fact]
  public void ClickedButtonsAreKeptInTheMRUToolbarFile()
  {
    RuiFile file = NewFile("mru", "clicks");
    MRURuiFile mru = RuiEnvironment.MRUToolBarFile;
    ToolBarItem line = AddButton(file.ToolBars[0], AddMacro(file, "Line", "_Line", Color.Green));
    ToolBarItem arc = AddButton(file.ToolBars[0], AddMacro(file, "Arc", "_Arc", Color.Yellow));
    int before = mru.MRUToolBar.Count;
    mru.AddMRUToolbarItem(line);
    mru.AddMRUToolbarItem(arc);
    // Line is clicked again after arc, so the MRU toolbar grows by 2, not 3, and line moves to the
    // front.
    mru.AddMRUToolbarItem(line);
    Assert.Equal(before + 2, mru.MRUToolBar.Count);
    ToolBarItem front = mru.MRUToolBar[0];
    Assert.Equal("_Line", front.LeftMacro.Script);
    Assert.Equal(Color.Green.ToArgb(), SmallPixel(mru, front.LeftMacro.BitmapID).ToArgb());
    file.SaveFile(true);
    mru.MRUSave();
    // After saving and reading back, the order line, arc must hold.
    mru.MRUInitialize();
    Assert.Equal("_Line", mru.MRUToolBar[0].LeftMacro.Script);
    Assert.Equal("_Arc", mru.MRUToolBar[1].LeftMacro.Script);
    Close(file);
  }

  [Fact]
  public void MenusGoIntoTheHostMenuBarAndLeaveItOnClose()
  {
    RuiFile file = NewFile("menus", "menus");
    Macro line = AddMacro(file, "Line", "_Line", Color.Red);
    using (var menu = new Menu())
    using (var item = NewMenuItem("Line", line.ID))
    using (var more = new Menu())
    using (var holder = new MenuItem { SetSubMenu = more })
    {
      menu.CreateID();
      menu.TextString = "&Curves";
      menu.AddItem(item);
      more.CreateID();
      more.TextString = "More";
      more.AddItem(NewMenuItem("Arc", line.ID));
      menu.AddItem(holder);
      file.Menus.AddItem(menu);
    }
    using (MenuItem extend = NewMenuItem("Line tool", line.ID))
    {
      extend.ExtendRhinoMenu = "&Tools";
      file.ExtendRhinoMenus.ExtendRhinoMenusTopMenu.AddItem(extend);
    }
    file.SaveFile(true);
    Close(file);

    // Position 3 of the host's menu bar is the menu that the &Tools extension below is expected to
    // fill.
    IntPtr bar = Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.MainMenu(), tools = SubMenu(bar, 3);
    string[] before = HostMenu(bar);
    int index = RuiEnvironment.FileCollection.LoadFile(file.FileName, true, true, false);
    // Loading appends &Curves after the existing top menus, so its submenu sits at index
    // before.Length.
    Assert.Equal(before.Concat(new[] { "&Curves" }), HostMenu(bar));
    Assert.Equal(new[] { "Line", "More" }, HostMenu(SubMenu(bar, before.Length)));
    Assert.Equal(new[] { "Line tool" }, HostMenu(tools));
    int redraws = MenuBarRedrawCount();
    RuiEnvironment.FileCollection.CloseFile(index, false, true);
    Assert.Equal(before, HostMenu(bar));
    Assert.Empty(HostMenu(tools));
    // Closing removes both the top menu and the extension, and the bar must be redrawn exactly
    // once.
    Assert.Equal(redraws + 1, MenuBarRedrawCount());
  }

  /// <summary>
  /// Captures output only; unlike Run, it calls into the loaded workspace directly with no host
  /// start.
  /// </summary>
  static string Captured(Action action)
  {
    var output = new StringWriter();
    TextWriter old = Console.Out;
    Console.SetOut(output);
    try { action(); }
    finally { Console.SetOut(old); }
    return output.ToString();
  }

  static string WithoutDockBarIds(string path)
  {
    // Removes the dock_bar_guid32 and dock_bar_guid64 attributes, so the save-after-load
    // comparison covers everything else.
    return Regex.Replace(File.ReadAllText(path), " dock_bar_guid(32|64)=\"[^\"]*\"", "");
  }

  [Fact]
  public void RoundTripKeepsMenusToolbarsGroupsMacrosAndBitmaps()
  {
    RuiFile file = NewFile("roundtrip", "full");
    Macro line = AddMacro(file, "Line", "_Line", Color.Red), arc = AddMacro(file, "Arc", "_Arc", Color.Blue);
    ToolBar main = file.ToolBars[0];
    ToolBar sub = file.ToolBars.ItemFrom(file.ToolBars.CreateNewToolBar());
    AddButton(sub, arc);
    ToolBarItem link = AddButton(main, line);
    using (ToolBarItem edit = link.Clone())
    {
      edit.LinkedToolBarID = sub.ID;
      edit.LinkStyle = ToolBarItem.kLinkStyle.FloatToTop;
      main.ModifyItem(link.ID, edit);
    }
    // sub is added to the group at index 1, so the reloaded group has 2 toolbars.
    file.ToolBarGroups[0].AddToolBarAtIndex(sub, 1);
    using (var menu = new Menu())
    using (var more = new Menu())
    using (var separator = new MenuItem { ItemType = MenuItem.kItemType.separator })
    using (var holder = new MenuItem { SetSubMenu = more })
    {
      menu.CreateID();
      menu.TextString = "&Curves";
      more.CreateID();
      more.TextString = "More";
      more.AddItem(NewMenuItem("Arc", arc.ID));
      menu.AddItem(NewMenuItem("Line", line.ID));
      menu.AddItem(separator);
      menu.AddItem(holder);
      file.Menus.AddItem(menu);
    }
    string path = file.FileName;
    file.SaveFile(true);
    string written = WithoutDockBarIds(path);
    Close(file);

    // A file that was just loaded must not be marked modified, and saving it again must give the
    // same text apart from the dock bar IDs.
    RuiFile loaded = RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.LoadFile(path, false, true, false));
    Assert.False(loaded.IsModified);
    loaded.SaveFile(true);
    Assert.Equal(written, WithoutDockBarIds(path));
    Macro loadedArc = loaded.Macros.ItemFrom("Arc");
    Assert.Equal(Color.Blue.ToArgb(), SmallPixel(loaded, loadedArc.BitmapID).ToArgb());
    Assert.Equal("Arc Tipp", loadedArc.ToolTip.LocaleText(1031, false));
    // Toolbar IDs survive the save, so the original main.ID finds the reloaded toolbar; index 1 is
    // the linked button.
    ToolBarItem loadedLink = loaded.ToolBars.ItemFrom(main.ID)[1];
    Assert.Equal(ToolBarItem.kLinkStyle.FloatToTop, loadedLink.LinkStyle);
    Assert.Same(loaded.ToolBars.ItemFrom(sub.ID), loadedLink.LinkedToolBar);
    Assert.Equal(2, loaded.ToolBarGroups[0].Count);
    Menu loadedMenu = loaded.Menus[0];
    // In the reloaded menu, index 1 is the separator and index 2 is the holder of the More
    // submenu.
    Assert.True(loadedMenu[1].IsSeparator);
    Assert.Equal("_Arc", loadedMenu[2].SubMenu[0].Macro.Script);
    Close(loaded);
  }

  [Fact]
  public void HandWrittenFilesKeepPlainTextsAndEarlyScriptsAndOtherVersionsAreRefused()
  {
    Assert.NotNull(Started.Value);
    string path = PathOf("handwritten", "plain");
    // A hand-written version 2.0 file whose scripts element runs on load and whose toolbar name is
    // a plain text element.
    File.WriteAllText(path, "<RhinoUI major_ver=\"2\" minor_ver=\"0\"><scripts>_Echo loaded</scripts>" +
      "<tool_bars><tool_bar guid=\"" + Guid.NewGuid() + "\"><text>Plain name</text></tool_bar></tool_bars></RhinoUI>");
    int index = -1;
    Assert.Contains("RunScript: NoEcho ! RunScript (_Echo loaded)", Captured(() => index = RuiEnvironment.FileCollection.LoadFile(path, false, true, false)));
    RuiFile file = RuiEnvironment.FileCollection.File(index);
    Assert.Equal("Plain name", file.ToolBars[0].TextString);
    Close(file);

    // A major version of 3 is refused with a message, and LoadFile returns a negative index.
    File.WriteAllText(path, "<RhinoUI major_ver=\"3\" minor_ver=\"0\"/>");
    Assert.Contains("Invalid file version", Captured(() => index = RuiEnvironment.FileCollection.LoadFile(path, false, true, false)));
    Assert.True(index < 0);
  }
}
