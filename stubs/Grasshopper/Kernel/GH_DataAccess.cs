// Stand-in for the node-editor host's data access: reads the current branch/item of each input, writes outputs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  public class GH_DataAccess : IGH_DataAccess
  {
    readonly GH_Component m_owner;
    readonly int m_branch, m_item;
    readonly GH_Path m_path;
    readonly bool m_subPaths;
    internal bool Aborted;
    internal GH_DataAccess(GH_Component owner, int iteration, int branch, int item, GH_Path path, bool subPaths)
    { m_owner = owner; Iteration = iteration; m_branch = branch; m_item = item; m_path = path; m_subPaths = subPaths; }
    public int Iteration { get; }
    IGH_Param In(int i) => m_owner.Params.Input[i];
    IGH_Param Out(int i) => m_owner.Params.Output[i];
    int InIndex(string name) => m_owner.Params.Input.FindIndex(p => p.Name == name || p.NickName == name);
    int OutIndex(string name) => m_owner.Params.Output.FindIndex(p => p.Name == name || p.NickName == name);
    internal static IList Branch(IGH_Param p, int branch)
    {
      var tree = p.VolatileData;
      return tree.PathCount == 0 ? new object[0] : tree.get_Branch(System.Math.Min(branch, tree.PathCount - 1));
    }
    bool Cast<T>(IGH_Param p, object item, ref T destination)
    {
      if (item == null) return false;
      if (GH_Convert.CastGoo(item, ref destination)) return true;
      m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {((IGH_Goo)item).TypeName} to {typeof(T).Name}");
      return false;
    }
    public bool GetData<T>(int index, ref T destination)
    {
      if (index < 0 || index >= m_owner.Params.Input.Count) return false;
      var b = Branch(In(index), m_branch);
      return b.Count != 0 && Cast(In(index), b[System.Math.Min(m_item, b.Count - 1)], ref destination);
    }
    public bool GetData<T>(string name, ref T destination) => GetData(InIndex(name), ref destination);
    public bool GetDataList<T>(int index, List<T> list)
    {
      if (index < 0 || index >= m_owner.Params.Input.Count) return false;
      var b = Branch(In(index), m_branch);
      foreach (var item in b) { T t = default(T); list.Add(Cast(In(index), item, ref t) ? t : default(T)); }
      return b.Count > 0;
    }
    public bool GetDataList<T>(string name, List<T> list) => GetDataList(InIndex(name), list);
    public bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo
    {
      tree = new GH_Structure<T>();
      if (index < 0 || index >= m_owner.Params.Input.Count) return false;
      var src = In(index).VolatileData;
      for (int i = 0; i < src.PathCount; i++)
      {
        var b = tree.EnsurePath(src.get_Path(i));
        foreach (var item in src.get_Branch(i)) { T t = default(T); b.Add(Cast(In(index), item, ref t) ? t : default(T)); }
      }
      return true;
    }
    public GH_Path ParameterTargetPath(int paramIndex) => m_subPaths && Out(paramIndex).Access == GH_ParamAccess.list ? m_path.AppendElement(m_item) : m_path;
    public int ParameterTargetIndex(int paramIndex) => m_item;
    public bool SetData(int paramIndex, object data)
    {
      if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count) return false;
      var p = Out(paramIndex);
      var path = ParameterTargetPath(paramIndex);
      int index = p.Access == GH_ParamAccess.item ? m_item : (p.VolatileData.get_Branch(path)?.Count ?? 0);
      p.AddVolatileData(path, index, data);
      return true;
    }
    public bool SetData(string paramName, object data) => SetData(OutIndex(paramName), data);
    public bool SetDataList(int paramIndex, IEnumerable data)
    {
      if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count) return false;
      Out(paramIndex).AddVolatileDataList(ParameterTargetPath(paramIndex), data ?? new object[0]);
      return true;
    }
    public bool SetDataList(string paramName, IEnumerable data) => SetDataList(OutIndex(paramName), data);
    public bool SetDataTree(int paramIndex, IGH_Structure tree)
    {
      if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count || tree == null) return false;
      for (int i = 0; i < tree.PathCount; i++) Out(paramIndex).AddVolatileDataList(tree.get_Path(i), tree.get_Branch(i));
      return true;
    }
    public void AbortComponentSolution() { Aborted = true; }
    /// <summary>
    /// Both overloads have empty bodies in this stub, which never fills outputs that a solution
    /// left unset, so there is no gap logic to turn off. The host's DisableGapLogic stops it from
    /// padding such outputs.
    /// </summary>
    public void DisableGapLogic() { }
    public void DisableGapLogic(int paramIndex) { }
  }
}
