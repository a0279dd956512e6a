// Stand-in for the node-editor host's GH_Structure<T>.get_DataItem(index): an item by its index over all branches.
using System.Linq;
namespace Grasshopper.Kernel.Data
{
  public partial class GH_Structure<T>
  {
    public T get_DataItem(int index) => FlattenData().ElementAtOrDefault(index);
  }
}
