// Stand-in for the node-editor host's editor button that shrinks the editor (plain: does nothing).
namespace Grasshopper.GUI.Script
{
  public class GH_ShrinkEditorButton : GH_ScriptEditorButton { }
}
