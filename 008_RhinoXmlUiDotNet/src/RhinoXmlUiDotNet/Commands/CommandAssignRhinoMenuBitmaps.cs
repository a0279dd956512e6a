using System.Windows.Forms;
using Rhino;
using Rhino.Commands;

namespace RhinoXmlUiDotNet.Commands
{
  /// <summary>Assigns macro bitmaps to the host's menu items (the host's menu file); OK saves it and hands it to the host.</summary>
  [CommandStyle(Style.Hidden)]
  public class CommandAssignRhinoMenuBitmaps : Command
  {
    public override string EnglishName
    {
      get { return "TestAssignRhinoMenuBitmaps"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      using (var form = new AssignRhinoMenuBitmaps())
        return DialogResult.OK == form.ShowDialog(RhinoApp.MainWindow()) ? Result.Success : Result.Cancel;
    }
  }
}
