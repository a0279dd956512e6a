/*
 * Opens the docked panel identified by TutorialsPanel.Id and reports Success in every run mode,
 * without checking the document or the outcome.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.UI;
using Rhino.UI.DialogPanels;
using Rhino.UI.ViewModels;

namespace Commands.Commands
{
  public class Tutorials : Rhino.Commands.Command
  {
    public override string EnglishName => LOC.COMMANDNAME("Tutorials");

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      Panels.OpenPanel(TutorialsPanel.Id);
      return Result.Success;
    }
  }
}
