// Stand-in for the node-editor host's IGH_DataAccess: a component's view of one solve iteration.
using System.Collections;
using System.Collections.Generic;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  /// <summary>
  /// Trees are read only by parameter index here, while the host's interface also reads a tree by
  /// parameter name.
  /// </summary>
  public interface IGH_DataAccess
  {
    int Iteration { get; }
    bool GetData<T>(int index, ref T destination);
    bool GetData<T>(string name, ref T destination);
    bool GetDataList<T>(int index, List<T> list);
    bool GetDataList<T>(string name, List<T> list);
    bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo;
    bool SetData(int paramIndex, object data);
    bool SetData(string paramName, object data);
    bool SetDataList(int paramIndex, IEnumerable data);
    bool SetDataList(string paramName, IEnumerable data);
    bool SetDataTree(int paramIndex, IGH_Structure tree);
    GH_Path ParameterTargetPath(int paramIndex);
    int ParameterTargetIndex(int paramIndex);
    void AbortComponentSolution();
    void DisableGapLogic();
    void DisableGapLogic(int paramIndex);
  }
}
