// Stand-in for the node-editor host's GH_ScriptLanguage: the editor's language. The script components spell the
// two languages several ways; each spelling is a name of the same value.
namespace Grasshopper.GUI.Script
{
  public enum GH_ScriptLanguage
  {
    CSharp = 0,
    VisualBasic = 1,
    CS = CSharp,
    CSHARP = CSharp,
    VB = VisualBasic,
  }
}
