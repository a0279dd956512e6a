/*
 * Provides the BoxEdit panel command and a hidden command that applies box edits. BoxEditCommand
 * opens the panel when run interactively. In scripted mode it asks on the command line whether the
 * panel should be shown, hidden or toggled, and it only opens or closes the panel when that
 * changes its state. ApplyBoxEditCommand takes its input from public fields that callers set
 * before running it. It moves each object by its own transform, or all objects by one shared
 * transform, optionally as copies, and it can leave the new copies selected.
 */
using System;

using Rhino;
using Rhino.Commands;
using Rhino.UI;
using Rhino.Input.Custom;
using System.Collections.Generic;
using Rhino.Geometry;
using Rhino.Collections;

namespace Commands.Commands
{
  public class BoxEditCommand : Command
  {
    public BoxEditCommand()
    {
      // Rhino only creates one instance of each command class defined in a
      // plug-in, so it is safe to store a reference in a static property.
      Instance = this;

      var icon = CommandsPlugIn.GetIcon("BoxEdit.ico");
      Panels.RegisterPanel(PlugIn, typeof(BoxEditDialog), Localization.LocalizeString("BoxEdit", 403), icon);
    }

    ///<summary>The only instance of this command.</summary>
    public static BoxEditCommand Instance
    {
      get;
      private set;
    }

    public override string EnglishName => LOC.COMMANDNAME("BoxEdit");

    Result RunCommandLine(bool bVisible)
    {
      var strings = new List<LocalizeStringPair>()
      {
        Localization.LocalizeCommandOptionValue("Yes", 209),
        Localization.LocalizeCommandOptionValue("No", 210),
        Localization.LocalizeCommandOptionValue("Toggle", 211)
      };

      // The default list index reflects the current state: visible gives 0 (Yes) and hidden gives
      // 1 (No), so Toggle (2) is never preselected.
      var iInt = bVisible ? 0 : 1;

      var go = new GetOption();
      go.SetCommandPrompt(Localization.LocalizeString(@"Choose BoxEdit option", 873));
      go.AddOptionList(Localization.LocalizeCommandOptionName("Visible", 181), strings, iInt);

      var res = go.Get();
      // Any result other than picking the option, such as pressing Escape, returns Cancel without
      // touching the panel.
      if (Rhino.Input.GetResult.Option == res)
      {
        var commandLineOption = go.Option();
        if (commandLineOption == null) return Result.Failure;

        // The index follows the order of the strings list: 0 is Yes, 1 is No and 2 is Toggle.
        iInt = commandLineOption.CurrentListOptionIndex;

        if (0 == iInt)
        {
          // Choosing Yes while the panel is already visible changes nothing but still returns
          // Success.
          if (!bVisible)
            Panels.OpenPanel(BoxEditDialog.PanelId);
        }
        else if (1 == iInt)
        {
          if (bVisible)
            Panels.ClosePanel(BoxEditDialog.PanelId);
        }
        else
        {
          if (bVisible)
            Panels.ClosePanel(BoxEditDialog.PanelId);
          else
            Panels.OpenPanel(BoxEditDialog.PanelId);
        }
      }
      else
        return Result.Cancel;

      return Result.Success;
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var bVisible = Panels.IsPanelVisible(BoxEditDialog.PanelId);

      // Interactive runs ignore bVisible and always open the panel.
      if (mode == RunMode.Scripted)
        return RunCommandLine(bVisible);

      Panels.OpenPanel(BoxEditDialog.PanelId);

      return Result.Success;
    }
  }
  [CommandStyle(Style.Hidden | Style.DoNotRepeat)]
  public class ApplyBoxEditCommand : TransformCommand
  {
    /// <summary>
    /// In local mode Objects and Xforms are parallel lists, so Xforms[i] applies to Objects[i];
    /// Xform is used only when BLocal is false.
    /// </summary>
    public List<Rhino.DocObjects.RhinoObject> Objects;
    public List<Rhino.Geometry.Transform> Xforms;
    public Rhino.Geometry.Transform Xform;
    public bool BLocal;
    public bool BCopy;
    public bool BSelectCopy;


    public ApplyBoxEditCommand()
    {
      Instance = this;

      Objects = new List<Rhino.DocObjects.RhinoObject>(16);
      Xforms = new List<Transform>(16);
      Xform = Transform.Identity;
      BLocal = true;
      BCopy = false;
      BSelectCopy = false;
    }

    ///<summary>The only instance of this command.</summary>
    public static ApplyBoxEditCommand Instance
    {
      get;
      private set;
    }

    public override string EnglishName => LOC.COMMANDNAME("ApplyBoxEdit");

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    { 
      uint ui = 0;
      if (BCopy && BSelectCopy)
      {
        // Records the serial number the next new object will receive, so every copy made below has
        // a serial number at or above ui.
        ui = Rhino.DocObjects.RhinoObject.NextRuntimeSerialNumber;
      }
      int iCount = Objects.Count;
      if (BLocal)
      {
        // A count mismatch returns Nothing before anything is moved, and the fields keep their
        // values.
        if (iCount != Xforms.Count)
          return Result.Nothing;
        
        for (int i = 0; i < iCount; i++)
        {
          // Skips invalid or identity transforms, and moves each object on its own with its own
          // transform.
          if (!Xforms[i].IsValid || Xforms[i].IsIdentity)
            continue;
          var objects = new TransformObjectList();
          objects.Add(Objects[i]);
          TransformObjects(objects, Xforms[i], BCopy, true);
        }


      }
      else
      {
        // An empty list or an invalid or identity shared transform returns Nothing, and the fields
        // are left unreset.
        if (0 == iCount || !Xform.IsValid || Xform.IsIdentity)
          return Result.Nothing;

        var objects = new TransformObjectList();
        for (int i = 0; i < iCount; i++)
          objects.Add(Objects[i]);
        TransformObjects(objects, Xform, BCopy, true);
      }


      if (BCopy && BSelectCopy)
      {
        // Deselects the originals so that only the copies end up selected.
        for (int i = 0; iCount > i; i++)
        {
          if (null != Objects[i])
            Objects[i].Select(false);
        }

        uint next = Rhino.DocObjects.RhinoObject.NextRuntimeSerialNumber;
        // Scans the serial range from ui up to but not including next. For example, with ui 100
        // and three copies, next is 103, so 100 to 102 are checked.
        for (uint rs = ui; rs < next; rs++)
        {
          var po = doc.Objects.Find(rs);
          if (null != po && po.IsSelectable(true, false, false, false))
            po.Select(true);
        }
      }
      
      // Restores the constructor defaults so the next run starts from the same state.
      Objects.Clear();
      Xforms.Clear();
      Xform = Transform.Identity;
      BLocal = true;
      BCopy = false;
      BSelectCopy = false;


      return Result.Success;
    }
  }
}
