using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using ScriptEditor.Model;

namespace ScriptEditor.Commands
{
  /// <summary>
  /// Opens the script editor window, with the script file named at the prompt (Enter for none).
  /// </summary>
  class CmdEditScript : Command
  {
    public override string EnglishName => "EditScript";

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var gs = new GetString();
      gs.SetCommandPrompt("Script file to open");
      gs.AcceptNothing(true);
      var got = gs.Get();
      if (got == GetResult.Cancel)
        return Result.Cancel;

      var window = Forms.EditorWindow.Window;
      window.Show();
      if (got == GetResult.String)
        Documents.OpenDocument(gs.StringResult());
      return Result.Success;
    }
  }
}
