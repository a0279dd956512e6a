// Stand-in for the node-editor host's editor button that inserts a preview snippet (plain: does nothing).
namespace Grasshopper.GUI.Script
{
  public class GH_PreviewSnippetButton : GH_ScriptEditorButton { }
}
