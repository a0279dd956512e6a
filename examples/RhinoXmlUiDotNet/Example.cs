// Plays the host's part for the toolbar plug-in's library classes that no command of the project opens; loaded by
// the host start beside the plug-in. FormBitmaps: the developer utility that draws each form and user control of
// the plug-in to a PNG (ExtractFormAndUserControlBitmaps), in the folder named by the answer line under the desktop.
using System;
using Rhino;
using Rhino.Commands;
using Rhino.Input.Custom;

namespace RhinoXmlUiDotNetExample
{
  public class FormBitmapsCommand : Command
  {
    public override string EnglishName => "FormBitmaps";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var gs = new GetString();
      gs.SetCommandPrompt("Folder under the desktop");
      gs.AcceptNothing(true);
      gs.Get();
      var extractor = new Hosting.ExtractFormAndUserControlBitmaps();
      if (!string.IsNullOrWhiteSpace(gs.StringResult()))
        extractor.FolderName = gs.StringResult().Trim();
      extractor.Progress = type => RhinoApp.WriteLine("[bitmap] " + type.Name);
      extractor.ErrorCreatingClass = (message, ex) => RhinoApp.WriteLine(message + ": " + ex.GetBaseException().Message);
      return extractor.ExtractResxBitmaps(typeof(Toolbars.ToolbarsPlugIn).Assembly) ? Result.Success : Result.Failure;
    }
  }
}
