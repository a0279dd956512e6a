// Stand-in for the node-editor host's IGH_Structure: the type-free view of a data tree.
using System.Collections;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel.Data
{
  public interface IGH_Structure
  {
    int PathCount { get; }
    int DataCount { get; }
    bool IsEmpty { get; }
    IList<GH_Path> Paths { get; }
    GH_Path get_Path(int index);
    IList get_Branch(int index);
    IList get_Branch(GH_Path path);
    bool PathExists(GH_Path path);
    IEnumerable<IGH_Goo> AllData(bool skipNulls);
    void Clear();
  }
}
