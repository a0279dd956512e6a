/*
 * Implements a hidden, transparent Rhino command that manages RUI toolbar collections, toolbar
 * groups and toolbars. Run interactively, it shows a modal ToolBarsForm; run from a script, it
 * walks the user through nested command-line option prompts instead. RunScript picks a branch
 * (collection, group or toolbar). The group and toolbar branches first resolve a collection with
 * GetRuiFileName and then an item with GetToolBarGroup or GetToolBar before acting on it. Each
 * prompt loop writes its Result into the caller's loop variable, so a cancel at any depth unwinds
 * every enclosing loop, while pressing Enter (GetResult.Nothing) leaves only the current level.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

using Rhino;
using Rhino.Commands;
using Rhino.UI;
using Rhino.UI.Help;

using RhinoXmlUiDotNet;
using Rhino.Input;
using Rhino.Input.Custom;
using ToolBar = Rhino.UI.ToolBar;

namespace Toolbars.Commands
{
  [System.Runtime.InteropServices.Guid("B2123143-57FC-4870-962F-CE20EDEC3754")]
  [CommandStyle(Style.Hidden | Style.Transparent)]
  public sealed class CommandToolBars : Command
  {
    /// <summary>
    /// Readonly keys used to look up a default group in GetToolBarGroup; only when that lookup
    /// returns a group does the prompt get a default string and accept an empty answer.
    /// </summary>
    readonly System.Guid m_ToolBarGroupID = System.Guid.Empty;
    /// <summary>
    /// Readonly key used the same way as m_ToolBarGroupID, but to pick the default toolbar offered
    /// by GetToolBar.
    /// </summary>
    readonly System.Guid m_ToolBarID = System.Guid.Empty;

    public override string EnglishName
    {
      // The name goes through LOC.COMMANDNAME rather than being a plain literal.
      get { return LOC.COMMANDNAME("testFancyToolBars"); }
    }

    /// <summary>
    /// Bridges an external command interface to RhinoCommon: it derives the RunMode from the
    /// context, runs against the active document, and converts the Result.
    /// </summary>
    public MIROZO.Rhino.IRhinoCommand.result RunCommand(MIROZO.Rhino.IRhinoCommandContext context)
    {
      RunMode mode = context.IsInteractive() ? RunMode.Interactive : RunMode.Scripted;
      Result r = RunCommand(RhinoDoc.ActiveDoc, mode);

      // CancelModelessDialog folds into cancel, and any value not listed falls to failure, so the
      // caller only ever sees the six target codes.
      switch (r) {
        case Result.Success: return MIROZO.Rhino.IRhinoCommand.result.success;
        case Result.Cancel: return MIROZO.Rhino.IRhinoCommand.result.cancel;
        case Result.CancelModelessDialog: return MIROZO.Rhino.IRhinoCommand.result.cancel;
        case Result.Failure: return MIROZO.Rhino.IRhinoCommand.result.failure;
        case Result.Nothing: return MIROZO.Rhino.IRhinoCommand.result.nothing;
        case Result.UnknownCommand: return MIROZO.Rhino.IRhinoCommand.result.unknown_command;
        case Result.ExitRhino: return MIROZO.Rhino.IRhinoCommand.result.exit_rhino;
        default: return MIROZO.Rhino.IRhinoCommand.result.failure;
      }
    }

    /// <summary>
    /// Scripted runs never open the dialog, so macros and scripts get the command-line option flow
    /// in RunScript.
    /// </summary>
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (mode == RunMode.Scripted)
      {
        return RunScript();
      }

      var form = new ToolBarsForm();
      // ShowDialog blocks until the form closes, so Dispose runs only after the user is done. The
      // interactive path always reports Success whatever happened in the form.
      form.ShowDialog(RhinoApp.MainWindow());
      form.Dispose();
      return Result.Success;
    }

    /// <summary>
    /// Top-level option loop. Each chosen branch's Result becomes rc, so a cancel inside a
    /// sub-prompt also ends this loop and is returned to Rhino.
    /// </summary>
    public Result RunScript()
    {
      var getOption = new GetOption();
      getOption.SetCommandPrompt(Localization.LocalizeString("Choose option", 3));
      getOption.AcceptNothing(true);

      int idxCollection = getOption.AddOption(Localization.LocalizeCommandOptionName("Collection", 31));
      int idxGroup = getOption.AddOption(Localization.LocalizeCommandOptionName("Group", 32));
      int idxToolBar = getOption.AddOption(Localization.LocalizeCommandOptionName("Toolbar", 33));

      Result rc = Result.Success;
      while (rc == Result.Success)
      {
        getOption.Get();
        rc = getOption.CommandResult();

        // Enter with no option ends the loop while rc is still Success, so an empty answer
        // finishes the command normally rather than cancelling it.
        if (getOption.Result() == GetResult.Nothing) break;

        if (Result.Success == rc && getOption.Result() == GetResult.Option)
        {
          var opt = getOption.Option();
          if (null != opt)
          {
            if (opt.Index == idxCollection) rc = RunCollectionScript();
            else if (opt.Index == idxGroup) rc = RunGroupScript();
            else if (opt.Index == idxToolBar) rc = RunToolBarScript();
          }
        }
      }

      return rc;
    }

    #region RUI collection related
    /// <summary>
    /// Collection-level option loop. Each action returns its own Result, which decides whether the
    /// prompt repeats (Success) or unwinds.
    /// </summary>
    private Result RunCollectionScript()
    {
      var getOption = new GetOption();
      getOption.SetCommandPrompt(Localization.LocalizeString("Choose collection option", 4));
      getOption.AcceptNothing(true);

      int idxNew = getOption.AddOption(Localization.LocalizeCommandOptionName("New", 34));
      int idxOpen = getOption.AddOption(Localization.LocalizeCommandOptionName("Open", 35));
      int idxClose = getOption.AddOption(Localization.LocalizeCommandOptionName("Close", 36));
      int idxCloseAll = getOption.AddOption(Localization.LocalizeCommandOptionName("CloseAll", 37));
      int idxSave = getOption.AddOption(Localization.LocalizeCommandOptionName("Save", 38));
      int idxSaveAs = getOption.AddOption(Localization.LocalizeCommandOptionName("SaveAs", 39));
      int idxSaveAll = getOption.AddOption(Localization.LocalizeCommandOptionName("SaveAll", 40));
      int idxList = getOption.AddOption(Localization.LocalizeCommandOptionName("List", 41));

      Result rc = Result.Success;
      while (rc == Result.Success)
      {
        getOption.Get();
        rc = getOption.CommandResult();

        if (getOption.Result() == GetResult.Nothing) break;

        if (Result.Success == rc && getOption.Result() == GetResult.Option)
        {
          var opt = getOption.Option();
          if (null != opt)
          {
            if (opt.Index == idxNew)
            {
              rc = RunCollectionScriptNew();
            }
            else if (opt.Index == idxOpen)
            {
              rc = RunCollectionScriptOpen();
            }
            else if (opt.Index == idxClose)
            {
              rc = RunCollectionScriptClose();
            }
            else if (opt.Index == idxCloseAll)
            {
              rc = RunCollectionScriptCloseAll();
            }
            else if (opt.Index == idxSave)
            {
              rc = RunCollectionScriptSave();
            }
            else if (opt.Index == idxSaveAs)
            {
              rc = RunCollectionScriptSaveAs();
            }
            else if (opt.Index == idxSaveAll)
            {
              rc = RunCollectionScriptSaveAll();
            }
            if (opt.Index == idxList)
            {
              rc = RunCollectionScriptListOpt();
            }
          }
        }
      }

      return rc;
    }

    /// <summary>
    /// Asks for a file name and creates a new RUI file only when the name is neither already loaded
    /// nor an existing file on disk. A failed creation is reported, but the picker's Result is
    /// still returned.
    /// </summary>
    private Result RunCollectionScriptNew()
    {
      string name;
      // The first argument is false here and true in the Open branch. The current-name argument is
      // empty because no file is selected yet.
      var rc = RuiFile.GetRuiFileName(false, null, false, string.Empty, out name);
      if (rc == Result.Success && !string.IsNullOrEmpty(name))
      {
        var file = RuiEnvironment.FileCollection.File(name);
        if (null != file)
          RhinoApp.WriteLine(Localization.LocalizeString("File is already open", 5));
        else if (System.IO.File.Exists(name))
          RhinoApp.WriteLine(Localization.LocalizeString("File name already in use", 6));
        else if (RuiEnvironment.FileCollection.NewFile(name, null) < 0)
          RhinoApp.WriteLine(Localization.LocalizeString("Error creating new file", 7));
      }
      return rc;
    }

    /// <summary>
    /// Mirror of New with the opposite disk check: the file must exist and must not already be in
    /// the collection before LoadFile is tried.
    /// </summary>
    private Result RunCollectionScriptOpen()
    {
      string name;
      var rc = RuiFile.GetRuiFileName(true, null, false, string.Empty, out name);
      if (rc == Result.Success && !string.IsNullOrEmpty(name))
      {
        var file = RuiEnvironment.FileCollection.File(name);
        if (null != file)
          RhinoApp.WriteLine(Localization.LocalizeString("File is already open", 8));
        else if (!System.IO.File.Exists(name))
          RhinoApp.WriteLine(Localization.LocalizeString("File not found", 9));
        else if (RuiEnvironment.FileCollection.LoadFile(name, true, true, false) < 0)
          RhinoApp.WriteLine(Localization.LocalizeString("Error reading file", 10));
      }
      return rc;
    }

    /// <summary>
    /// Resolves an open collection by name, then closes it by the index found from its ID. A null
    /// file with Success means the user pressed Enter, so nothing is closed.
    /// </summary>
    private Result RunCollectionScriptClose()
    {
      RuiFile file;
      var rc = GetRuiFileName(out file);
      if (rc != Result.Success)
        return rc;
      if (null == file)
        return rc;
      RuiEnvironment.FileCollection.CloseFile(RuiEnvironment.FileCollection.FileIndex(file.ID), false, true, false);
      return Result.Success;
    }

    /// <summary>
    /// Walks indices from the highest down so that, if closing removes an entry, the indices still
    /// to be visited are not shifted.
    /// </summary>
    private Result RunCollectionScriptCloseAll()
    {
      for (int i = RuiEnvironment.FileCollection.Count - 1; i >= 0; i--)
        RuiEnvironment.FileCollection.CloseFile(i, false, true, false);
      return Result.Success;
    }

    private Result RunCollectionScriptSave()
    {
      RuiFile file;
      var rc = GetRuiFileName(out file);
      if (rc != Result.Success)
        return rc;
      if (null == file)
        return rc;
      file.SaveFile(true);
      return Result.Success;
    }

    /// <summary>
    /// After resolving the collection, it opens the file-name picker seeded with the file's current
    /// name. It saves under the new name only if a non-empty name comes back.
    /// </summary>
    private Result RunCollectionScriptSaveAs()
    {
      RuiFile file;
      var rc = GetRuiFileName(out file);
      if (rc != Result.Success)
        return rc;
      if (null == file)
        return rc;

      string name;
      rc = RuiFile.GetRuiFileName(false, null, false, file.FileName, out name);
      if (rc == Result.Success && !string.IsNullOrEmpty(name))
      {
        file.SaveFile(name, true);
      }
      return rc;
    }

    private Result RunCollectionScriptSaveAll()
    {
      if (RuiEnvironment.FileCollection.Count > 0)
      {
        foreach (RuiFile file in RuiEnvironment.FileCollection)
          file.SaveFile(true);
      }
      return Result.Success;
    }

    /// <summary>
    /// Echoes the alias and full path of each loaded RUI file to the command line, or a single
    /// message when none are loaded.
    /// </summary>
    private Result RunCollectionScriptListOpt()
    {
      if (RuiEnvironment.FileCollection.Count > 0)
      {
        foreach (RuiFile file in RuiEnvironment.FileCollection)
        {
          RhinoApp.WriteLine("----------------------------------------------");
          RhinoApp.WriteLine(Localization.LocalizeString("Currently open RUI files", 11));
          RhinoApp.WriteLine("\t" + file.FileAlias + "\t" + file.FileName);
          RhinoApp.WriteLine("----------------------------------------------");
        }
      }
      else
      {
        RhinoApp.WriteLine(Localization.LocalizeString("No open RUI files", 12));
      }
      return Result.Success;
    }
    #endregion

    #region ToolBar related
    /// <summary>
    /// Toolbar branch: a collection must be chosen first. A cancel or an empty answer there returns
    /// at once without showing the toolbar options.
    /// </summary>
    private Result RunToolBarScript()
    {
      RuiFile file;
      var rc = GetRuiFileName(out file);
      if (rc != Result.Success)
        return rc;
      if (null == file)
        return rc;

      var getOption = new GetOption();
      getOption.SetCommandPrompt(Localization.LocalizeString("Choose toolbar option", 13));
      getOption.AcceptNothing(true);

      int idxNew = getOption.AddOption(Localization.LocalizeCommandOptionName("New", 42));
      int idxDelete = getOption.AddOption(Localization.LocalizeCommandOptionName("Delete", 43));
      int idxShow = getOption.AddOption(Localization.LocalizeCommandOptionName("Show", 44));
      int idxToggle = getOption.AddOption(Localization.LocalizeCommandOptionName("Toggle", 45));
      int idxPopUp = getOption.AddOption(Localization.LocalizeCommandOptionName("PopUp", 46));

      while (rc == Result.Success)
      {
        getOption.Get();
        rc = getOption.CommandResult();

        if (getOption.Result() == GetResult.Nothing) break;

        if (Result.Success == rc && getOption.Result() == GetResult.Option)
        {
          var opt = getOption.Option();
          if (null != opt)
          {
            // Show, Delete, Toggle and PopUp all act on an existing toolbar, so they share one
            // GetToolBar prompt. That prompt's Result replaces rc, and a cancel there ends this
            // loop too.
            if (opt.Index == idxShow || opt.Index == idxDelete || opt.Index == idxToggle || opt.Index == idxPopUp)
            {
              ToolBar toolbar;
              rc = GetToolBar(file, out toolbar);

              if (rc == Result.Success)
              {
                if (opt.Index == idxShow)
                {
                  rc = RunToolBarScriptShow(toolbar);
                }
                else if (opt.Index == idxToggle)
                {
                  // TearOffToolBar yields the group that hosts this toolbar as a floating bar.
                  // Visibility is flipped on that group, not on the toolbar itself.
                  var gToolBar = file.ToolBarGroups.TearOffToolBar(toolbar.ID);
                  if (null != gToolBar)
                  {
                    gToolBar.Visible = !gToolBar.Visible;
                    // The dock bar layout is recomputed after the visibility change so the frame
                    // reflects the toggle.
                    MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
                  }
                }
                else if (opt.Index == idxPopUp)
                {
                  // Pops the toolbar up centred on the current mouse position.
                  toolbar.PopUpToolBar(false, ToolBar.PopUpToolBarJustification.Center, Cursor.Position, null, null);
                }
                else if (opt.Index == idxDelete)
                {
                  RhinoApp.WriteLine(file.ToolBars.DeleteItem(toolbar.ID) ? Localization.LocalizeString("Toolbar deleted", 14) : Localization.LocalizeString("Unable to delete toolbar", 15));
                }
              }
            }
            else if (opt.Index == idxNew)
            {
              rc = RunToolBarScriptNew(file);
            }
          }
        }
      }

      return rc;
    }

    /// <summary>
    /// Prompts for a name and adds a new toolbar with a freshly created ID. A name already found by
    /// IndexOf is rejected with a message and nothing is added.
    /// </summary>
    private Result RunToolBarScriptNew(RuiFile file)
    {
      var getString = new GetString();
      getString.SetCommandPrompt("New toolbar name");
      getString.Get();
      if (getString.CommandResult() == Result.Success)
      {
        string str = getString.StringResult();
        int idx = file.ToolBars.IndexOf(str);
        if (idx >= 0)
        {
          RhinoApp.WriteLine(Localization.LocalizeString("Name is currently in use, choose a different name", 16));
        }
        else
        {
          ToolBar tbar = new ToolBar();
          tbar.CreateID();
          // The stored name comes from NewItemName(str) rather than str directly, so the
          // collection decides the final text.
          tbar.TextString = file.ToolBars.NewItemName(str);
          file.ToolBars.AddItem(tbar);
        }
      }
      // Returning the prompt's Result means cancelling the name prompt also cancels the
      // surrounding toolbar loop.
      return getString.CommandResult();
    }

    /// <summary>
    /// Yes/No prompt whose default text mirrors the toolbar's current state: "Yes" only if a
    /// tear-off group already exists and is visible, otherwise "No".
    /// </summary>
    private Result RunToolBarScriptShow(ToolBar toolbar)
    {
      var getOption = new GetOption();
      getOption.SetCommandPrompt(string.Format(Localization.LocalizeString("Show toolbar \"{0}\"?", 17), toolbar.TextString));
      getOption.AcceptNothing(true);

      // TearOffToolBarExists only looks the group up. The group is created (via TearOffToolBar
      // below) only after the user actually picks an option.
      ToolBarGroup gToolBar = toolbar.File.ToolBarGroups.TearOffToolBarExists(toolbar.ID);
      if (null != gToolBar && gToolBar.Visible)
        getOption.SetDefaultString(Localization.LocalizeString("Yes", 18));
      else
        getOption.SetDefaultString(Localization.LocalizeString("No", 19));

      int idxYes = getOption.AddOption(Localization.LocalizeCommandOptionName("Yes", 47));
      getOption.AddOption(Localization.LocalizeCommandOptionName("No", 48));

      getOption.Get();
      if (getOption.CommandResult() == Result.Success &&
          getOption.Result() == GetResult.Option &&
          null != getOption.Option())
      {
        if (null == gToolBar)
          gToolBar = toolbar.File.ToolBarGroups.TearOffToolBar(toolbar.ID);
        if (null != gToolBar)
        {
          // Any picked option other than Yes, i.e. No, hides the group. Pressing Enter skips this
          // block entirely and leaves visibility unchanged.
          gToolBar.Visible = (getOption.Option().Index == idxYes);
          MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
        }
      }
      return getOption.CommandResult();
    }
    #endregion

    #region ToolBarGroup related
    /// <summary>
    /// Group branch, structured like RunToolBarScript: resolve a collection, then loop over group
    /// options. Every option except New first resolves a group with GetToolBarGroup.
    /// </summary>
    private Result RunGroupScript()
    {
      RuiFile file;
      var rc = GetRuiFileName(out file);
      if (rc != Result.Success)
        return rc;
      if (null == file)
        return rc;

      var getOption = new GetOption();
      getOption.SetCommandPrompt(Localization.LocalizeString("Choose group option", 20));
      getOption.AcceptNothing(true);

      int idxNew = getOption.AddOption(Localization.LocalizeCommandOptionName("New", 49));
      int idxDelete = getOption.AddOption(Localization.LocalizeCommandOptionName("Delete", 50));
      int idxShow = getOption.AddOption(Localization.LocalizeCommandOptionName("Show", 51));
      int idxShow2 = getOption.AddOption(Localization.LocalizeCommandOptionName("Show", 479));
      int idxToggle = getOption.AddOption(Localization.LocalizeCommandOptionName("Toggle", 52));
      int idxPopUp = getOption.AddOption(Localization.LocalizeCommandOptionName("PopUp", 53));

      while (rc == Result.Success)
      {
        getOption.Get();
        rc = getOption.CommandResult();

        if (getOption.Result() == GetResult.Nothing) break;

        if (Result.Success == rc && getOption.Result() == GetResult.Option)
        {
          var opt = getOption.Option();
          if (null != opt)
          {
            if (opt.Index == idxShow || opt.Index == idxShow2 || opt.Index == idxDelete || opt.Index == idxToggle || opt.Index == idxPopUp)
            {
              ToolBarGroup group;
              rc = GetToolBarGroup(file, out group);

              if (rc == Result.Success)
              {
                if (opt.Index == idxShow)
                {
                  rc = RunGroupScriptShow(group);
                }
                else if (opt.Index == idxToggle)
                {
                  // Unlike the toolbar branch, the group's own Visible flag is flipped directly,
                  // followed by a layout recalculation.
                  group.Visible = !group.Visible;
                  MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
                }
                else if (opt.Index == idxPopUp)
                {
                  // A group holding exactly one toolbar pops that toolbar up directly, and a group
                  // of two or more pops up as a group. An empty group does nothing.
                  if (group.Count == 1 && null != group.ItemFrom(0) && null != group.ItemFrom(0).ToolBar())
                    group.ItemFrom(0).ToolBar().PopUpToolBar(false, ToolBar.PopUpToolBarJustification.Center, Cursor.Position, null, null);
                  else if (group.Count > 1)
                    group.PopUpToolBarGroup(false, ToolBar.PopUpToolBarJustification.Center, Cursor.Position, null);
                }
                else if (opt.Index == idxDelete)
                {
                  RhinoApp.WriteLine(file.ToolBarGroups.DeleteItem(group.ID) ? Localization.LocalizeString("Group deleted", 21) : Localization.LocalizeString("Unable to delete group", 22));
                }
              }
            }
            else if (opt.Index == idxNew)
            {
              rc = RunGroupScriptNew(file);
            }
          }
        }
      }
      return rc;
    }

    /// <summary>
    /// Creates a visible, floating toolbar group with a new ID, unless the typed name is already
    /// used by a group in this collection.
    /// </summary>
    private Result RunGroupScriptNew(RuiFile file)
    {
      var getString = new GetString();
      getString.SetCommandPrompt("New toolbar group name");
      getString.Get();

      if (getString.CommandResult() == Result.Success)
      {
        string str = getString.StringResult();
        int idx = file.ToolBarGroups.IndexOf(str);
        if (idx >= 0)
        {
          RhinoApp.WriteLine(Localization.LocalizeString("Name is currently in use, choose a different name", 23));
        }
        else
        {
          ToolBarGroup group = new ToolBarGroup();
          group.CreateID();
          group.TextString = file.ToolBarGroups.NewItemName(str);
          group.Visible = true;
          group.IsFloating = true;

          // AddItem returns the new index, or a negative value on failure. The group is then read
          // back from the collection at that index, and its dock bar is created on that instance.
          int i = file.ToolBarGroups.AddItem(group);
          if (i >= 0)
          {
            group = file.ToolBarGroups.ItemFrom(i);
            if (null != group)
              group.CreateDockBar();
          }
        }
      }
      return getString.CommandResult();
    }

    /// <summary>
    /// Same Yes/No flow as RunToolBarScriptShow, but it acts on the group directly, and the default
    /// reflects group.Visible.
    /// </summary>
    private Result RunGroupScriptShow(ToolBarGroup group)
    {
      var getOption = new GetOption();
      getOption.SetCommandPrompt(string.Format(Localization.LocalizeString("Show toolbar group \"{0}\"?", 24), group.TextString));
      getOption.AcceptNothing(true);
      getOption.SetDefaultString(group.Visible ? Localization.LocalizeString("Yes", 25) : Localization.LocalizeString("No", 26));

      int idxYes = getOption.AddOption(Localization.LocalizeCommandOptionName("Yes", 54));
      getOption.AddOption(Localization.LocalizeCommandOptionName("No", 55));

      getOption.Get();
      if (getOption.CommandResult() == Result.Success &&
          getOption.Result() == GetResult.Option &&
          null != getOption.Option())
      {
        group.Visible = (getOption.Option().Index == idxYes);
        MIROZO.UI.MRhinoDockBarManager.RecalcLayout();
      }
      return getOption.CommandResult();
    }
    #endregion

    /// <summary>
    /// Loops on a typed collection name until an open RUI file matches, the user cancels, or the
    /// user presses Enter. On Enter it returns Success with file_out still null, which the callers
    /// treat as "do nothing".
    /// </summary>
    private Result GetRuiFileName(out RuiFile file_out)
    {
      file_out = null;
      var getString = new GetString();
      getString.SetCommandPrompt(Localization.LocalizeString("Collection name", 74));
      getString.AcceptNothing(true);

      Result rc = Result.Success;
      while ((null == file_out) && (rc == Result.Success))
      {
        getString.Get();
        rc = getString.CommandResult();

        if (getString.Result() == GetResult.Nothing) break;

        if (rc == Result.Success)
        {
          string str = getString.StringResult();
          string str2 = null;
          // Builds an alternate spelling with a "_tb" suffix. For example, "tools.rui" gives
          // "tools_tb.rui" and "tools" gives "tools_tb", while "tools_tb.rui" gives no alternate.
          // Because GetFileNameWithoutExtension drops directories, "C:\x\tools.rui" gives
          // "tools_tb.rui".
          if (!str.ToUpper().EndsWith("_TB.RUI") && str.ToUpper().EndsWith(".RUI"))
            str2 = System.IO.Path.GetFileNameWithoutExtension(str) + "_tb.rui";
          else if (!str.ToUpper().EndsWith(".RUI"))
            str2 = str + "_tb";

          // Stops at the first loaded file that matches. The typed text is compared
          // case-insensitively against the full path, the alias, the file name and the file name
          // without extension.
          for (int i = 0; ((null == file_out) && (i < RuiEnvironment.FileCollection.Count)); i++)
          {
            var file = RuiEnvironment.FileCollection.FileFrom(i);
            if (null != file)
            {
              string fname = file.FileName;
              if ((string.Compare(str, fname, StringComparison.InvariantCultureIgnoreCase) == 0) ||
                  (string.Compare(str, file.FileAlias, StringComparison.InvariantCultureIgnoreCase) == 0) ||
                  (string.Compare(str, System.IO.Path.GetFileName(fname), StringComparison.InvariantCultureIgnoreCase) == 0) ||
                  (string.Compare(str, System.IO.Path.GetFileNameWithoutExtension(fname), StringComparison.InvariantCultureIgnoreCase) == 0))
              {
                file_out = file;
              }
              else if (!string.IsNullOrEmpty(str2))
              {
                if ((string.Compare(str2, fname, StringComparison.InvariantCultureIgnoreCase) == 0) ||
                    (string.Compare(str2, file.FileAlias, StringComparison.InvariantCultureIgnoreCase) == 0) ||
                    (string.Compare(str2, System.IO.Path.GetFileName(fname), StringComparison.InvariantCultureIgnoreCase) == 0) ||
                    (string.Compare(str2, System.IO.Path.GetFileNameWithoutExtension(fname), StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                  file_out = file;
                }
              }
            }
          }

          if (null == file_out)
            RhinoApp.WriteLine(Localization.LocalizeString("Invalid collection name, please try again", 27));
        }
      }
      return rc;
    }

    /// <summary>
    /// Prompts for a group name in the given collection, with a List option that prints all group
    /// names and asks again. It loops until a valid name is typed, the default is accepted with
    /// Enter, or the prompt does not return Success.
    /// </summary>
    private Result GetToolBarGroup(RuiFile file, out ToolBarGroup group)
    {
      group = null;

      var getString = new GetString();
      getString.SetCommandPrompt(Localization.LocalizeString("Toolbar group name", 372));
      getString.AddOption(Localization.LocalizeCommandOptionName("List", 375));
      ToolBarGroup defaultGroup = file.ToolBarGroups.ItemFrom(m_ToolBarGroupID);
      if (null != defaultGroup)
      {
        getString.SetDefaultString(defaultGroup.TextString);
        getString.AcceptNothing(true);
      }

      Result rc = Result.Success;
      bool loop = true;
      while ((rc == Result.Success) && (loop != false))
      {
        getString.Get();
        rc = getString.CommandResult();

        if (rc == Result.Success)
        {
          // Enter returns the default group. This branch is reachable only when a default exists,
          // since AcceptNothing is enabled just in that case.
          if (getString.Result() == GetResult.Nothing)
          {
            group = defaultGroup;
            loop = false;
          }
          else if (getString.Result() == GetResult.Option)
          {
            for (int i = 0; i < file.ToolBarGroups.Count; i++)
              RhinoApp.WriteLine(file.ToolBarGroups.InternalFastItemFrom(i).TextString);
          }
          else
          {
            string str = getString.StringResult();
            // Lookup by display text. An unknown name keeps the loop running with a message
            // instead of failing the command.
            group = file.ToolBarGroups.ItemFrom(str);
            if (null == group)
              RhinoApp.WriteLine(Localization.LocalizeString("Invalid toolbar group name", 29));
            else
              loop = false;
          }
        }
      }
      return rc;
    }

    /// <summary>
    /// Toolbar counterpart of GetToolBarGroup. It ends when a toolbar is found rather than through
    /// a flag, and it uses break for the Enter case.
    /// </summary>
    private Result GetToolBar(RuiFile file, out ToolBar toolbar)
    {
      toolbar = null;

      var getString = new GetString();
      getString.SetCommandPrompt(Localization.LocalizeString("Toolbar name", 373));
      getString.AddOption(Localization.LocalizeCommandOptionName("List", 376));
      var defaultToolBar = file.ToolBars.ItemFrom(m_ToolBarID);
      if (null != defaultToolBar)
      {
        getString.SetDefaultString(defaultToolBar.TextString);
        getString.AcceptNothing(true);
      }

      Result rc = Result.Success;
      while ((null == toolbar) && (rc == Result.Success))
      {
        getString.Get();
        rc = getString.CommandResult();

        // Enter takes the default toolbar and leaves immediately, before the name lookup below.
        if ((rc == Result.Success) && (getString.Result() == GetResult.Nothing))
        {
          toolbar = defaultToolBar;
          break;
        }

        if (rc == Result.Success)
        {
          if (getString.Result() == GetResult.Option)
          {
            // The List option prints every toolbar name in the collection and re-prompts without
            // changing toolbar.
            for (int i = 0; i < file.ToolBars.Count; i++)
              RhinoApp.WriteLine(file.ToolBars.InternalFastItemFrom(i).TextString);
          }
          else
          {
            string str = getString.StringResult();
            toolbar = file.ToolBars.ItemFrom(str);
            if (null == toolbar)
              RhinoApp.WriteLine(Localization.LocalizeString("Invalid toolbar name", 30));
          }
        }
      }
      return rc;
    }

    /// <summary>
    /// Opens the help topic registered under this identifier in the application's help dictionary.
    /// </summary>
    protected override void OnHelp()
    {
      HelpDictionary.Dictionary.DoHelp("IDH_TOOLBARS_COMMAND");
    }

  }
}

#pragma warning restore 1591
