// Stand-in for the node-editor host's GH_Param<T> kind and data menu items (menus plain).
using System.Windows.Forms;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Param<T>
  {
    /// <summary>
    /// Wires decide here, never output; the host checks the owning component.
    /// </summary>
    public GH_ParamKind Kind => Recipients.Count > 0 || Sources.Count > 0 ? GH_ParamKind.input : GH_ParamKind.floating;
    public void RecordPersistentDataEvent(string name) { }
    public void Menu_AppendDestroyPersistent(ToolStripDropDown menu) { Menu_AppendItem(menu, "Clear values"); }
    public void Menu_AppendInternaliseData(ToolStripDropDown menu) { Menu_AppendItem(menu, "Internalise data"); }
    public void Menu_AppendExtractParameter(ToolStripDropDown menu) { Menu_AppendItem(menu, "Extract parameter"); }
  }
}
