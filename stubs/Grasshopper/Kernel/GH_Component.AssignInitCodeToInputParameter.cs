// Stand-in for the node-editor host's GH_Component init-code helper: the code becomes the input's persistent data.
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    protected void AssignInitCodeToInputParameter(int index, string code)
    {
      if (!(Params.Input[index] is IGH_PersistentParam p)) return;
      var tree = new GH_Structure<IGH_Goo>();
      tree.Append(new GH_String(code), new GH_Path(0));
      p.SetPersistentData(tree);
    }
  }
}
