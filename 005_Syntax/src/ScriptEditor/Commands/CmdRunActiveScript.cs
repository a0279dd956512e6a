using Rhino;
using Rhino.Commands;
using ScriptEditor.Model;

namespace ScriptEditor.Commands
{
  /// <summary>
  /// Runs the active script. While it runs, it is the script-running command on the host's stack.
  /// </summary>
  [System.Runtime.InteropServices.Guid("0f3a8e5c-2b7d-4c61-8e9a-5d2f1b6c7a43")]
  [CommandStyle(Style.ScriptRunner)]
  class CmdRunActiveScript : Command
  {
    public override string EnglishName => "RunActiveScript";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var script = Documents.ActiveDocument;
      if (script == null)
        return Result.Nothing;
      return Rhino.Runtime.HostUtils.RunRhinoScript(script.m_source.Text) ? Result.Success : Result.Failure;
    }
  }
}
