// Stand-in for the node-editor host's GH_PersistentParam<T>.PersistentDataCount.
namespace Grasshopper.Kernel
{
  public abstract partial class GH_PersistentParam<T>
  {
    public int PersistentDataCount => PersistentData.DataCount;
  }
}
