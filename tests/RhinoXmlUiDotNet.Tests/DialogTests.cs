// The toolbar plug-in's dialogs as the host starts them: the Toolbars dialog from testFancyToolBars, the
// options pages (Toolbars, Updates and Statistics) from the host's Options, the duplicate-macro and menu-bitmap
// commands; the user's part comes as ">" lines, and each result is read from the saved file, the registry or the host's
// output.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Rhino.UI;
using Rhino.UI.Controls;
using Xunit;
using Menu = Rhino.UI.Menu;
using ToolBar = Rhino.UI.ToolBar;

public partial class ToolbarsTests
{
  /// <summary>A new file, closed again: the host run that follows opens it first (the dialogs act on it).</summary>
  static string FreshFile(string name, Action<RuiFile> fill = null)
  {
    // The optional fill edits the file before it is saved and closed. Only the path is returned,
    // so the next host run must load the file from disk.
    RuiFile file = NewFile("dialogs", name);
    fill?.Invoke(file);
    file.SaveFile(true);
    Close(file);
    return file.FileName;
  }

  /// <summary>The host run: the file is opened (it is then the first one listed), then the input runs.</summary>
  static string RunOn(string path, string input)
  {
    RuiEnvironment.FileCollection.LoadFile(path, true, true, false);
    return Run(input);
  }

  static XElement Named(string path, string element, string name)
  {
    // Matches elements by their English (locale 1033) text and returns the first. Null means no
    // element has that name, which is how deletions are checked.
    return XDocument.Load(path).Descendants(element).FirstOrDefault(e => (string)e.Element("text")?.Element("locale_1033") == name);
  }

  static RuiFile Reload(string path)
  {
    // Loads the saved file back so assertions see what was written to disk.
    return RuiEnvironment.FileCollection.File(RuiEnvironment.FileCollection.LoadFile(path, true, true, false));
  }

  [Fact]
  public void ScriptedToolbarsCommandMakesSavesAndFindsFiles()
  {
    Assert.NotNull(Started.Value);
    string path = PathOf("scripted", "work_tb");
    // The dash form of the command is answered prompt by prompt, one answer per line. The script
    // makes the file, a toolbar and its group, adds a group named Side, saves and closes the file,
    // then reopens it and lists it.
    string output = Run("-testFancyToolBars\nCollection\nNew\n" + path + "\n\nToolbar\nwork\nNew\nToolbar group 1\nShow\nList\nToolbar 1\nNo\n\n" +
      "Group\nwork_tb.rui\nNew\nSide\nToggle\nSide\n\nCollection\nSaveAs\nwork_tb\n\nClose\n" + path + "\nOpen\n" + path + "\nList\n\n\n");
    // The toolbar list prints each name on its own line after the "Toolbar name: List" prompt.
    Assert.Matches(@"Toolbar name: List\r?\nToolbar 1\r?\nToolbar group 1\r?\n", output);
    // The file listing shows the name and full path, separated by tabs.
    Assert.Contains("\twork_tb\t" + path, output);
    Assert.NotNull(Named(path, "tool_bar", "Toolbar group 1"));
    // Both groups are saved with visible set to False.
    Assert.Equal("False", (string)Named(path, "tool_bar_group", "Toolbar group 1").Element("dock_bar_info").Attribute("visible"));
    Assert.Equal("False", (string)Named(path, "tool_bar_group", "Side").Element("dock_bar_info").Attribute("visible"));
  }

  [Fact]
  public void ToolbarsDialogMakesFilesGroupsAndToolbarsImportsAndExports()
  {
    // The library's first toolbar is renamed so the import can be traced by name.
    string lib = FreshFile("lib", file => file.ToolBars[0].TextString = "Library");
    string work = PathOf("dialogs", "work"), exported = PathOf("dialogs", "exported");
    // Lines starting with ">" act on dialogs, and "name=value" fills a field. The script adds
    // group Tools and toolbar Curves, deletes Curves, imports lib and exports to a second file.
    string output = Run("testFancyToolBars\n>File\n>New\n>File name=" + work + "\n>Save\n>Toolbar\n>New Group\n>textBoxName=Tools\n>OK\n" +
      ">Toolbar\n>New Toolbar\n>textBoxName=Curves\n>OK\n>Toolbar group 1\n>~Curves\n>Toolbar\n>Delete\n>Yes\n" +
      ">File\n>Import\n>File name=" + lib + "\n>Open\n>OK\n>File\n>Export\n>File name=" + exported + "\n>Save\n>OK\n>File\n>Save\n>Close\n");
    Assert.Contains("testFancyToolBars result: Success", output);
    Assert.Equal("False", (string)Named(work, "tool_bar_group", "Toolbar group 1").Element("dock_bar_info").Attribute("visible"));
    Assert.NotNull(Named(work, "tool_bar_group", "Tools"));
    // After deletion Curves is gone both as a group and as a toolbar.
    Assert.Null(Named(work, "tool_bar_group", "Curves"));
    Assert.Null(Named(work, "tool_bar", "Curves"));
    // The import wraps lib's toolbars in a new group named after the file. The group has a
    // non-empty guid, and its active item is its first item.
    XElement imported = Named(work, "tool_bar_group", "Imported From lib");
    Assert.NotEqual(Guid.Empty, (Guid)imported.Attribute("guid"));
    Assert.Equal((Guid)imported.Element("tool_bar_group_item").Attribute("guid"), (Guid)imported.Attribute("active_tool_bar_group"));
    Assert.NotNull(Named(work, "tool_bar", "Library"));
    Assert.NotNull(Named(exported, "tool_bar_group", "Tools"));
    Assert.NotNull(Named(exported, "tool_bar", "Library"));
  }

  [Fact]
  public void OptionsPageMakesGroupsAndItsDefaultsAskTheHostToReset()
  {
    string path = FreshFile("options");
    // Defaults only asks the host to reset at the next start; the group made on the page is still
    // saved.
    string output = RunOn(path, "Options\nToolbars\n>Toolbar\n>New Group\n>textBoxName=Page\n>OK\n>Defaults\n>OK\n>OK\n");
    Assert.Contains("[toolbars] reset to the default workspace at the next start", output);
    Assert.Contains("Options result: Success", output);
    Assert.NotNull(Named(path, "tool_bar_group", "Page"));
  }

  [Fact]
  public void UpdatesPageWritesItsSettingsReadsThemBackAndChecksNothing()
  {
    // The checkbox is clicked once in each of the two passes over the page.
    const string box = ">Use the update service (updates and usage statistics)\n";
    var keys = new[] { Tuple.Create("Software\\TelteRa\\TelteRaUpdate", "Enabled"), Tuple.Create("Software\\TelteRa\\TelteRaUpdate", "MinimumStabilityLevel"), Tuple.Create("Software\\TelteRa", "email") };
    // Earlier registry values are read first so the finally block can restore them. A null means
    // the value did not exist.
    object[] before = keys.Select(k => Registry.CurrentUser.OpenSubKey(k.Item1)?.GetValue(k.Item2)).ToArray();
    try
    {
      // The first pass sets the fields, runs Check Now and toggles the box. The second pass prints
      // the page state with "?".
      string output = Run("Options\nUpdates and Statistics\n>comboStabilityLevel=Service Release Candidate\n>textEmailAddress=page@example.com\n" +
        ">Check Now...\n" + box + ">OK\nOptions\nUpdates and Statistics\n>?\n" + box + ">OK\n");
      Assert.Contains("[update] The TelteRa Update service is unavailable", output);
      // The printed state shows the box unchecked, the unavailable status under it, two more
      // lines, then the chosen stability level.
      Assert.Matches(@"\[ \] Use the update service.*\r?\n  The TelteRa Update Service is unavailable\r?\n(.*\r?\n){2}  Service Release Candidate\r?\n", output);
      Assert.Contains("textEmailAddress: page@example.com", output);
      // The registry holds Enabled as the string "True" and the stability level as its enum name
      // without spaces.
      Assert.Equal(new object[] { "True", "ServiceReleaseCandidate", "page@example.com" }, keys.Select(k => Registry.CurrentUser.OpenSubKey(k.Item1).GetValue(k.Item2)).ToArray());
    }
    finally
    {
      // A value that did not exist before is removed; false keeps DeleteValue from throwing if it
      // is already gone.
      for (int i = 0; i < keys.Length; i++)
        using (var key = Registry.CurrentUser.CreateSubKey(keys[i].Item1))
          if (null == before[i]) key.DeleteValue(keys[i].Item2, false); else key.SetValue(keys[i].Item2, before[i]);
    }
  }

  [Fact]
  public void MenuEditorInsertsRenamesAndDeletesAndOKWritesTheMenus()
  {
    string path = FreshFile("menus");
    // "@x,y" clicks at that point in the Menu Editor. The script renames the new menu to Curves
    // and adds a Circle item. It then adds a second item, which gets the text Line and is deleted,
    // so only Circle remains.
    RunOn(path, "testFancyToolBars\n>Menu Editor\n>Menu Editor@180,13\n>Menu Editor@180,13\n>textBoxMenu=Curves\n>key Enter\n" +
      ">Menu Editor@197,37\n>Menu Item\n>Menu text=Circle\n>Command=_Circle\n>OK\n>Menu Editor@197,57\n>Menu Item\n>OK\n>OK\n>Menu text=Line\n>OK\n" +
      ">Menu Editor@239,57\n>Delete\n>OK\n>Close\n");
    RuiFile file = Reload(path);
    try
    {
      Menu menu = file.Menus[0];
      Assert.Equal("Curves", menu.TextString);
      Assert.Equal(new[] { "Circle" }, menu.Select(item => item.TextString).ToArray());
      Assert.Equal("_Circle", menu[0].Macro.Script);
      // OK also pushes the edited menus into the host's main menu.
      Assert.Contains("Curves", HostMenu(Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.MainMenu()));
    }
    finally { Close(file); }
  }

  [Fact]
  public void GroupPropertiesRenameAndHideTheSingleTab()
  {
    string path = FreshFile("group");
    // A blank name is tried before the rename, and only the saved result is checked.
    RunOn(path, "testFancyToolBars\n>~Toolbar group 1\n>Toolbar\n>Properties\n>textBoxName=\n>OK\n>OK\n>textBoxName=Renamed\n>Hide tab when the group has a single toolbar\n>OK\n>Close\n");
    Assert.Equal("True", (string)Named(path, "tool_bar_group", "Renamed").Attribute("hide_single_tab"));
  }

  [Fact]
  public void NewToolbarGetsItsNameAndABitmapGrabbedFromTheScreen()
  {
    string path = FreshFile("toolbar");
    System.Drawing.Rectangle screen = Screen.PrimaryScreen.Bounds;
    // The sample point is 40 pixels in from the screen's bottom-right corner. The red form covers
    // 20 pixels left of and above it and 40 pixels right of and below it, so a 16×16 grab from the
    // point lies wholly on red.
    var at = new System.Drawing.Point(screen.Right - 40, screen.Bottom - 40);
    using (var red = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new System.Drawing.Rectangle(at.X - 20, at.Y - 20, 60, 60), BackColor = System.Drawing.Color.Red, ShowInTaskbar = false })
    using (var shown = new System.Drawing.Bitmap(16, 16))
    {
      red.Show();
      red.Refresh();
      using (var g = System.Drawing.Graphics.FromImage(shown))
        g.CopyFromScreen(at, System.Drawing.Point.Empty, shown.Size);
      RunOn(path, "testFancyToolBars\n>Toolbar\n>New Toolbar\n>textBoxName=Curves\n>Bitmap\n>Grab from screen\n>ScreenGrabTrackingForm@" + at.X + "," + at.Y + "\n>OK\n>OK\n>Close\n");
      RuiFile file = Reload(path);
      try
      {
        // Reads back the small bitmap stored under the new toolbar's BitmapID.
        System.Drawing.Bitmap grabbed = file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, file.ToolBars.ItemFrom("Curves").BitmapID, true);
        // There are 256 pixels in 16×16; i % 16 is the column and i / 16 the row, so i = 17 checks
        // (1, 1).
        for (int i = 0; i < 256; i++)
          Assert.Equal(shown.GetPixel(i % 16, i / 16).ToArgb(), grabbed.GetPixel(i % 16, i / 16).ToArgb());
      }
      finally { Close(file); }
    }
  }

  [Fact]
  public void DuplicateMacrosAreFoundAndMergedAlsoWithScriptlessMacrosAround()
  {
    string path = FreshFile("duplicates");
    // Three macros are made: one left without a script, then _Line, then !_line. The duplicate
    // finder groups the two scripts under LINE, and one of them is kept.
    string output = RunOn(path, "testFancyToolBars\n>Macro Editor\n>New\n>New\n>Script=_Line\n>Apply\n>New\n>Script=!_line\n>Apply\n>Close\n>Close\n" +
      "TestFindDuplicateMacros\n>LINE\n>Use this macro\n>Close\n");
    Assert.DoesNotContain("Nothing on screen shows", output);
    // After the merge only Macro 1 and Macro 2 remain, so the scriptless macro survives and one
    // duplicate is removed.
    Assert.Equal(new[] { "Macro 1", "Macro 2" }, XDocument.Load(path).Descendants("macro_item").Select(m => (string)m.Element("text").Element("locale_1033")).ToArray());
  }

  [Fact]
  public void MenuBitmapsDialogAssignsAMacroToAHostMenuItem()
  {
    Guid macro = Guid.Empty;
    // The fill callback stores the new macro's ID in the outer variable for the final check.
    string path = FreshFile("bitmaps", file => macro = AddMacro(file, "Line macro", "_Line", System.Drawing.Color.Red).ID);
    string menus = RhinoXmlUiDotNet.RhinoXmlUiRuiManager.RhinoMenuBitmapsFromMacroFileName;
    // Writes the host's menu file with a single Curve > Line item for the dialog to offer.
    File.WriteAllText(menus, "<rhino_menus><menu text=\"Curve\"><item text=\"Line\" runtime_id=\"201\"/></menu></rhino_menus>");
    string output = RunOn(path, "TestAssignRhinoMenuBitmaps\n>Line\n>comboBoxMacros=Line macro\n>OK\n");
    Assert.Contains("[menus] bitmaps assigned from " + menus, output);
    // The chosen macro is saved as the item's macro attribute, in GUID string form.
    Assert.Equal(macro.ToString(), (string)XDocument.Load(menus).Descendants("item").Single().Attribute("macro"));
  }

  [Fact]
  public void MenuBitmapsDialogKeepsTheAssignmentWhenAnotherFileIsPicked()
  {
    Guid macro = Guid.Empty;
    string path = FreshFile("kept", file => macro = AddMacro(file, "Circle macro", "_Circle", System.Drawing.Color.Blue).ID);
    string menus = RhinoXmlUiDotNet.RhinoXmlUiRuiManager.RhinoMenuBitmapsFromMacroFileName;
    File.WriteAllText(menus, "<rhino_menus><menu text=\"Curve\"><item text=\"Circle\" runtime_id=\"202\"/></menu></rhino_menus>");
    // A second file is made so the dialog has another file to switch to.
    string other = FreshFile("other");
    RuiEnvironment.FileCollection.LoadFile(path, true, true, false);
    // The macro is picked from path's file before switching the file combo to other, and the
    // assignment must still be written.
    RunOn(other, "TestAssignRhinoMenuBitmaps\n>Circle\n>comboBoxMacros=Circle macro\n>comboBoxFiles=other\n>OK\n");
    Assert.Equal(macro.ToString(), (string)XDocument.Load(menus).Descendants("item").Single().Attribute("macro"));
  }

  [Fact]
  public void NewButtonWizardAddsButtonsWithNewExistingOrNoMacros()
  {
    string path = FreshFile("wizard");
    // The wizard runs three times: a button with a new Circle macro and tooltip, a button reusing
    // that macro, and a separator.
    RunOn(path, "testFancyToolBars\n>Tools\n>Edit Buttons\n>New button\n>Next\n>New macro\n>Next\n>textBoxName=Circle\n>textBoxScript=_Circle\n>Next\n" +
      ">textBoxTooltip=Draws a circle\n>Next\n>Finish\n>New button\n>Next\n>Circle\n>Finish\n>New button\n>Separator\n>Finish\n>Close\n>Close\n");
    RuiFile file = Reload(path);
    try
    {
      ToolBar toolbar = file.ToolBars[0];
      // Four items means the three added buttons follow one the toolbar already held, so they sit
      // at indexes 1 to 3.
      Assert.Equal(4, toolbar.Count);
      Assert.Equal("_Circle", toolbar[1].LeftMacro.Script);
      Assert.Equal("Draws a circle", toolbar[1].LeftMacro.ToolTipString);
      // The second button shares the first button's macro instead of copying it.
      Assert.Equal(toolbar[1].LeftMacroID, toolbar[2].LeftMacroID);
      Assert.True(toolbar[3].IsSeparator);
    }
    finally { Close(file); }
  }

  [Fact]
  public void DockBarShowsItsGroupAndAClickedButtonRunsItsMacro()
  {
    // No host run happens here; the file stays open and its dock bar is used directly.
    RuiFile file = NewFile("dialogs", "dock");
    try
    {
      AddButton(file.ToolBars[0], AddMacro(file, "Circle", "_Circle", System.Drawing.Color.Red));
      ToolBarGroupControl group = file.ToolBarGroups[0].DockBar.GroupControl;
      Assert.True(group.Visible);
      Assert.Null(group.ParentForm);
      ToolBarControl toolbar = group.ToolBarControl;
      // The layout must be recalculated before ItemRectangles holds the button's position. Index 1
      // is the button just added.
      toolbar.RecalcLayout(true);
      System.Drawing.Rectangle r = toolbar.ItemRectangles[1];
      // Aims at the rectangle's centre; a rectangle at (20, 0) of size 24×24 gives (32, 12).
      var e = new MouseEventArgs(MouseButtons.Left, 1, r.Left + r.Width / 2, r.Top + r.Height / 2, 0);
      string output = Captured(() =>
      {
        // Move, down, then up, in that order, is a full click. Control's methods are invoked on
        // the toolbar instance, so its overrides run.
        foreach (string method in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
          typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(toolbar, new object[] { e });
      });
      Assert.Contains("RunScript: _Circle", output);
    }
    finally { Close(file); }
  }

  [Fact]
  public void PopUpToolbarAndGroupShowTheirButtonsAndAClickInThemRunsTheMacro()
  {
    string path = FreshFile("popup", file =>
    {
      AddButton(file.ToolBars[0], AddMacro(file, "Circle", "_Circle", System.Drawing.Color.Red));
      // Adds a second toolbar to the first group at index 1.
      file.ToolBarGroups[0].AddToolBarAtIndex(file.ToolBars.ItemFrom(file.ToolBars.CreateNewToolBar()), 1);
    });
    // The toolbar pops up, and the ">@x,y" line clicks at that point in the popup. The group's
    // popup is clicked lower, at y = 40.
    Assert.Contains("RunScript: _Circle", RunOn(path, "-testFancyToolBars\nToolbar\n" + path + "\nPopUp\nToolbar 1\n\n\n>@45,15\n"));
    Assert.Contains("RunScript: _Circle", RunOn(path, "-testFancyToolBars\nGroup\n" + path + "\nPopUp\nToolbar group 1\n\n\n>@45,40\n"));
  }
}
