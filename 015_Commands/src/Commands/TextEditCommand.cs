/*
 * Edits the text of one picked annotation. Its text entity seeds a TextViewModel, which is then
 * updated either in a modal dialog or, when scripted, through a command-line prompt loop. The
 * model builds a new text entity that replaces the picked object, and the final height is stored
 * in the inherited DefaultTextHeight. A cancel or failure at any stage returns before the document
 * changes.
 */
using System;
using Rhino;
using Rhino.Commands;
using Eto.Forms;
using Rhino.UI;
using Rhino.UI.ViewModels;
using Rhino.UI.Forms;
using Rhino.UI.Controls;
using Rhino.Geometry.Intersect;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.Input;
using Rhino.DocObjects;

namespace Commands.Commands
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class TextEditCommand : TextCommand
  {
    public override string EnglishName { get { return LOC.COMMANDNAME("TextEdit"); } }
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      ObjRef oref;
      // The pick is limited to annotation objects.
      var rc = RhinoGet.GetOneObject(null, false, ObjectType.Annotation, out oref);
      if (rc != Result.Success) return rc;
      // Only annotations that TextEntity resolves go on; a null result fails the command.
      var existing_entity = oref != null ? oref.TextEntity() : null;
      if (existing_entity == null) return Result.Failure;
      var model = new TextViewModel(existing_entity, doc);
      
      if (mode == RunMode.Scripted)
      {
        rc = RunScript(model, doc);
      }
      else
      {
        rc = RunInteractive(model);
      }
      if (rc != Result.Success)  return rc;

      if (rc != Result.Success)      return rc;

      var text = model.CreateFromCurrentState();
      if (text == null)  return Result.Failure;

      // If Replace returns false, the command fails without a redraw and without storing the
      // height.
      if (!doc.Objects.Replace(oref, text))  return Result.Failure;

      doc.Views.Redraw();

      //store these values for the next time we open the command
      DefaultTextHeight = model.TextHeight;
      return Result.Success;
    }

    static Result RunInteractive(TextViewModel model)
    {
      // The dialog edits the model through its DataContext, and its result becomes the command's
      // result.
      var dlg = new CommandDialog {
        Title = Localization.LocalizeString("Text Edit", 704),
        DataContext = model,
        Content = new TextPanel(false),
        ClientSize = new Eto.Drawing.Size(450, 400),
        MinimumSize = new Eto.Drawing.Size(300, 300)
      };
      return dlg.ShowModal(RhinoEtoApp.MainWindow);
    }

    static Result RunScript(TextViewModel model, RhinoDoc doc)
    {
      // Every option starts from the model's current value, so pressing Enter keeps it; a null
      // Bold or Italic is treated as No.
      var height_opt = new OptionDouble(model.TextHeight);
      var bold_opt = new OptionToggle(model.Bold ?? false, Localization.LocalizeCommandOptionValue("No", 714), Localization.LocalizeCommandOptionValue("Yes", 715));
      var italic_opt = new OptionToggle(model.Italic ?? false, Localization.LocalizeCommandOptionValue("No", 716), Localization.LocalizeCommandOptionValue("Yes", 717));
      var mask_opt = new OptionToggle(model.MaskEnabled, Localization.LocalizeCommandOptionValue("No", 718), Localization.LocalizeCommandOptionValue("Yes", 719));
      var maskviewportcolor_opt = new OptionToggle(model.MaskUsesViewportColor, Localization.LocalizeCommandOptionValue("No", 720), Localization.LocalizeCommandOptionValue("Yes", 721));
      var maskcolor_opt = new OptionColor(model.MaskColor);
      // The mask margin option has a lower limit of 0.
      var maskoffset_opt = new OptionDouble(model.MaskOffset, true, 0);
      string font_name = model.Font.FaceName;
      string su = string.Empty;
      GetString gs = new GetString();
      // Starting at Cancel forces at least one pass; the loop ends only on Nothing (Enter) or
      // String.
      var gr = GetResult.Cancel;
      while (gr != GetResult.Nothing && gr != GetResult.String)
      {
        // Options are cleared and re-added each pass, so fonttoggle always holds this pass's
        // index.
        gs.ClearCommandOptions();
        gs.AcceptNothing(true);
        gs.SetCommandPrompt(Localization.LocalizeString("Text string", 705));
        var fonttoggle =  gs.AddOption(Localization.LocalizeCommandOptionName("Font", 708));
        gs.AddOptionDouble(Localization.LocalizeCommandOptionName("Height", 709), ref height_opt, Localization.LocalizeString("Text height", 706));
        gs.AddOptionToggle(Localization.LocalizeCommandOptionName("Italic", 710), ref italic_opt);
        gs.AddOptionToggle(Localization.LocalizeCommandOptionName("Mask", 711), ref mask_opt);
        gs.AddOptionToggle(Localization.LocalizeCommandOptionName("UseBackgroundColor", 712), ref maskviewportcolor_opt);
        gs.AddOptionColor(Localization.LocalizeCommandOptionName("MaskColor", 713), ref maskcolor_opt);
        gs.AddOptionDouble(Localization.LocalizeCommandOptionValue("MaskMargin", 722), ref maskoffset_opt);
        gr = gs.Get();
        switch (gr)
        {
          case GetResult.Cancel:
            return Result.Cancel;
          case GetResult.String:
            su = gs.StringResult();
            break;
          case GetResult.Option:
            // The Font option opens a nested prompt. Cancelling it ends the command, and blank
            // input restores the previous name.
            if (gs.OptionIndex() == fonttoggle)
            {
              var previous = font_name;
              var rc = RhinoGet.GetString(Localization.LocalizeString("Font name", 707), true, ref font_name);
              if (rc != Result.Success)
                return rc;
              if (string.IsNullOrWhiteSpace(font_name))
                font_name = previous;
            }
            break;
        }
      }
      // Pressing Enter without typing leaves su empty, which cancels the edit.
      if (string.IsNullOrWhiteSpace(su))
        return Result.Cancel;

      // The model is written only after the loop, so an earlier cancel leaves it unchanged.
      model.Text = su;
      // FindOrCreate returns a font table index for the face name with the given bold and italic
      // flags.
      var font_index = doc.Fonts.FindOrCreate(font_name, bold_opt.CurrentValue, italic_opt.CurrentValue);
      model.FontIndex = font_index;
      model.TextHeight = height_opt.CurrentValue;
      model.MaskEnabled = mask_opt.CurrentValue;
      model.MaskUsesViewportColor = maskviewportcolor_opt.CurrentValue;
      model.MaskColor = maskcolor_opt.CurrentValue;
      model.MaskOffset = maskoffset_opt.CurrentValue;
      return Result.Success;
    }
  }
}
