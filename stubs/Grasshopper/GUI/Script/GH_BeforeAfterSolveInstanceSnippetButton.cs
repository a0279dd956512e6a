// Stand-in for the node-editor host's editor button that inserts a before/after solve snippet (plain: does nothing).
namespace Grasshopper.GUI.Script
{
  public class GH_BeforeAfterSolveInstanceSnippetButton : GH_ScriptEditorButton { }
}
