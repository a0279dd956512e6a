// Stand-in for the node-editor host's editor button that picks the editor font (plain: does nothing).
namespace Grasshopper.GUI.Script
{
  public class GH_FontPickButton : GH_ScriptEditorButton { }
}
