using Rhino;
using Rhino.Commands;

namespace RhinoXmlUiDotNet.Commands.FindDuplicateMacros
{
  /// <summary>Finds the macros of the first workspace file that run the same script, and lets the user merge them.</summary>
  [CommandStyle(Style.Hidden)]
  public class CommandFindDuplicateMacros : Command
  {
    public override string EnglishName
    {
      get { return "TestFindDuplicateMacros"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      return FindDuplicateMacrosForm.DoModal(null);
    }
  }
}
