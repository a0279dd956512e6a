/*
 * Edits one rich text object picked by its runtime serial number. The command copies the text's
 * height, string, alignment and mask settings into an RTextViewModel and lets the user change them
 * in a modal dialog. It then replaces the document object with text rebuilt from the model on the
 * original plane.
 */
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Forms;
using Rhino.UI.ViewModels;
using System;
using Eto.Forms;
using Rhino;
using Rhino.Geometry;
using Eto.Drawing;

namespace Commands.Commands
{
  [Rhino.Commands.CommandStyle(Rhino.Commands.Style.ScriptRunner)]
  public class RTextEditDCCommand : Rhino.Commands.Command
  {
    public override string EnglishName { get { return LOC.COMMANDNAME("RTextDCEdit"); } }
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      int sn = 0;
      // A cancelled or failed prompt returns its own result before anything is looked up.
      var rc = RhinoGet.GetInteger("serial number", false, ref sn);
      if (rc != Result.Success) return rc;

      // An unknown number, or an object that is not a RichTextObject, yields null here and fails
      // the command.
      var rich_text_object = RhinoObject.FromRuntimeSerialNumber((uint)sn) as RichTextObject;
      if (rich_text_object == null)  return Result.Failure;

      // The reference is built now so the later Replace targets this same object.
      var oref = new ObjRef(rich_text_object);
      var richtext = rich_text_object.Geometry as RichText;
      if (richtext == null)   return Result.Failure;

      
      // The model is seeded with the current values so the dialog opens on the existing settings.
      var model = new RTextViewModel(doc)
      {
        TextHeight = richtext.Height,
        TextString = richtext.TextString,
        VerticalAlignment = richtext.VerticalAlignment,
        HorizontalAlignment = richtext.HorizontalAlignment,
        DrawMask = richtext.DrawMask,
        MaskOffset = richtext.MaskOffset,
        MaskColor = richtext.MaskColor,
        MaskType = richtext.MaskFillType

      };
      
      if (mode == RunMode.Scripted)
      {
        rc = RunScript(model);
      }
      else
      {
        rc = RunInteractive(model);
      }
      // A cancelled dialog returns here, before the document is touched.
      if (rc != Result.Success) return rc;

      // Reusing the original plane keeps the rebuilt text where the old text sat.
      Rhino.Geometry.RichText text = model.CreateRichText(richtext.Plane);
      //modify the existing rich text
      if (text != null && doc.Objects.Replace(oref, text))
      {
        doc.Views.Redraw();
        return Result.Success;
      }
      return Result.Failure;
    }

    static Result RunInteractive(RTextViewModel model)
    {
      var dlg = new CommandDialog()
      {
        Title = Localization.LocalizeString("Rich Text", 496),
        ClientSize = new Size(300,300), 
        MinimumSize = new Size(300,250), 
        DataContext = model,
        Content = new RTextPanel()
        {
          DataContext = model
        },
        UpdateSourceOnApply = true //update when OK btn pressed
      };

      var panel = dlg.Content as RTextPanel;
      // The ruler's maximum is taken from the scrollable area's client width once the dialog is
      // shown, and its value is the model's wrap width truncated to an int.
      dlg.Shown += (sender,args) =>
      {
        panel.Ruler.MaxValue = panel.RulerAndTextAreaScrollable.ClientSize.Width;
        panel.Ruler.Value = (int) model.TextControlWrapWidth;
      };
      
      return dlg.ShowModal(RhinoEtoApp.MainWindow);
    }
    /// <summary>
    /// The scripted path returns Success without prompting, so scripted runs rebuild the text from
    /// the copied values.
    /// </summary>
    static Result RunScript(RTextViewModel model)
    {
      return Result.Success;
    }
  }
}
