// Plays the host's Insert and block-manager commands and its text dialog's field button, which open the toolbar
// plug-in's insert, block-properties and text-field dialogs; each prints what the dialog hands back.
using System.Windows.Forms;
using MIROZO.UI.InsertCommand;
using Rhino;
using Rhino.Commands;
using Rhino.Input.Custom;
using RhinoXmlUiDotNet.InsertCommand;
using RhinoXmlUiDotNet.TextFields;

namespace RhinoXmlUiDotNetExample
{
  public class InsertCommand : Command
  {
    public override string EnglishName => "Insert";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      // The args wrap a new MRuiInsertCommandArgs that holds only this document's id, with another
      // empty one as Defaults. The using blocks dispose the form and the args when the block ends,
      // so Print has to run inside them.
      using (var args = new InsertCommandArgs(new MRuiInsertCommandArgs { DocumentId = doc.DocumentId }) { Defaults = new MRuiInsertCommandArgs() })
      using (var form = new InsertForm(args))
      {
        // Any result other than OK, such as Cancel or closing the window, ends the command as
        // Cancel and prints nothing.
        if (DialogResult.OK != form.ShowDialog(RhinoApp.MainWindow()))
          return Result.Cancel;
        Print(args);
        return Result.Success;
      }
    }

    /// <summary>
    /// Writes the dialog's answers on two lines. Each value the user is to be prompted for prints
    /// as "prompted" in place of its stored value.
    /// </summary>
    internal static void Print(InsertCommandArgs args)
    {
      // The archive appears in parentheses only when SourceArchive is not empty. Rotation is
      // stored in radians and printed in degrees to at most four decimals, so a rotation of π/2
      // prints as 90.
      RhinoApp.WriteLine("{0} \"{1}\"{2}, as {3}: point {4}, scale {5}{6}, rotation {7}°", args.InsertSourceArchive ? "File" : "Block",
        args.BlockName, string.IsNullOrEmpty(args.SourceArchive) ? "" : " (" + args.SourceArchive + ")", args.InsertAs,
        args.PromptInsertionPoint ? "prompted" : args.InsertionPoint.ToString(), args.PromptScale ? "prompted" : args.Scale.ToString(),
        args.UniformlyScale ? " uniform" : "", args.PromptRotation ? "prompted" : RhinoMath.ToDegrees(args.Rotation).ToString("0.####"));
      RhinoApp.WriteLine("  {0}, layers {1}, nested links {2}, description \"{3}\", link \"{4}\" {5}", args.UpdateType, args.LayerStyle,
        args.SkipNestedLinkedDefinitions ? "skipped" : "read", args.BlockDescription, args.UrlDescription, args.Url);
    }
  }

  public class BlockPropertiesCommand : Command
  {
    public override string EnglishName => "BlockProperties";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var gs = new GetString();
      gs.SetCommandPrompt("Block name");
      // Anything but a typed string, such as Escape or an empty answer, cancels before any lookup.
      if (gs.Get() != Rhino.Input.GetResult.String)
        return Result.Cancel;
      var idef = doc.InstanceDefinitions.Find(gs.StringResult(), true);
      // A name with no matching block definition gives Result.Nothing rather than Cancel, and no
      // dialog opens.
      if (null == idef)
        return Result.Nothing;
      // Unlike Insert, the args here start from the found definition and the document id, with no
      // Defaults set.
      using (var args = new InsertCommandArgs(idef, doc.DocumentId))
      using (var form = new BlockPropertiesForm(args))
      {
        if (DialogResult.OK != form.ShowDialog(RhinoApp.MainWindow()))
          return Result.Cancel;
        InsertCommand.Print(args);
        return Result.Success;
      }
    }
  }

  public class TextFieldCommand : Command
  {
    public override string EnglishName => "TextField";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      string field = TextFieldForm.GetTextField(System.Drawing.Point.Empty, RhinoApp.MainWindow());
      RhinoApp.WriteLine("Text field: " + field);
      // An empty or null field counts as a cancel, even though the line above has already printed
      // "Text field: " with nothing after it.
      return string.IsNullOrEmpty(field) ? Result.Cancel : Result.Success;
    }
  }
}
