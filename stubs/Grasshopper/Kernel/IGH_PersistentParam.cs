// Stand-in for the node-editor host's persistent-data side of a parameter (data set on the parameter itself).
using Grasshopper.Kernel.Data;
namespace Grasshopper.Kernel
{
  public interface IGH_PersistentParam : IGH_Param
  {
    IGH_Structure PersistentData { get; }
    void ClearPersistentData();
    bool SetPersistentData(IGH_Structure data);
  }
}
