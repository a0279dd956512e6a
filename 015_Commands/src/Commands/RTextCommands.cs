/*
 * Lets the user pick one text object and edit it in a modal dialog backed by RTextViewModel.
 * TextGetObject narrows the annotation pick to text. The command checks each step of the pick
 * before building the panel. When the dialog closes, a blank string is reverted and anything else
 * is committed.
 */
using System;
using Eto.Drawing;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Forms;
using Rhino.UI.ViewModels;
using Result = Rhino.Commands.Result;

namespace Commands.Commands
{
  class TextGetObject : GetObject
  {
    /// <summary>
    /// Rejects anything that is not both a TextObject and a TextEntity; the remaining checks are
    /// left to the base filter.
    /// </summary>
    public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
    {
      var textObj = rhObject as TextObject;
      var textEntity = geometry as TextEntity;
      if (textObj == null || textEntity == null)
        return false;
      return base.CustomGeometryFilter(rhObject, geometry, componentIndex);
    }
  }

  public class RTextEditCommand : Command
  {
    public override string EnglishName => LOC.COMMANDNAME("RTextEdit");

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var go = new TextGetObject();
      go.SetCommandPrompt(Localization.LocalizeString("Text to edit", 80));
      // The annotation filter alone would admit other annotation kinds; TextGetObject's custom
      // filter narrows the pick to text.
      go.GeometryFilter = ObjectType.Annotation;
      GetResult objectGet = go.Get();

      if (objectGet == GetResult.Cancel)
        return Result.Cancel;

      if (objectGet != GetResult.Object)
        return Result.Failure;

      ObjRef tobj_ref = go.Object(0);
      if (tobj_ref == null)
        return Result.Failure;

      TextObject textObject = tobj_ref.Object() as TextObject;
      if (textObject == null)
        return Result.Failure;

      TextEntity textEntity = textObject.TextGeometry;
      if (textEntity == null)
        return Result.Failure;

      // The view model takes an array, here holding just the one picked object.
      TextObject[] annotations = { textObject };
      RTextViewModel vm = new RTextViewModel(doc, annotations, Cep.Edit);
      RTextPanel panel = new RTextPanel(true, false, false);
      panel.SetDataContext(vm);
      CommandDialog win = new CommandDialog
      {
        Title = Localization.LocalizeString("Edit Text", 81),
        MinimumSize = HostUtils.RunningOnOSX ? new Size(397, 440) : new Size(327, 400),
        Resizable = true,
        Content = panel
      };
      win.AbortButton.Text = Localization.LocalizeString("Close", 82);
      win.HelpButtonClick += (sender, args) => { RhinoHelp.Show("commands/text.htm"); };
      // On close, a blank string forces Cancel and discards preview changes; any other text is
      // committed.
      win.Closed += (sender, args) =>
      {
        if (string.IsNullOrWhiteSpace(vm.TextString))
        {
          win.Result = Result.Cancel;
          RhinoApp.WriteLine(Localization.LocalizeString("Can't commit an empty string.  Reverting back to original", 1502));
          vm.CancelPreviewAndDiscardUncommittedChanges();
        }
        else
        {
          vm.CommitTextString();
        }
      };
      Result rc = win.ShowModal(RhinoEtoApp.MainWindow);
      // Redraws so the committed or reverted text appears in the views.
      doc.Views.Redraw();
      return rc;
    }
  }
}
