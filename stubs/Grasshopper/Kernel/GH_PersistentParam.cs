// Stand-in for the node-editor host's GH_PersistentParam<T>: data kept on the parameter when nothing is wired in.
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_PersistentParam<T> : GH_Param<T>, IGH_PersistentParam where T : class, IGH_Goo
  {
    /// <summary>
    /// Unlike Grasshopper, this stub never saves or loads persistent data.
    /// </summary>
    readonly GH_Structure<T> m_persistent = new GH_Structure<T>();
    protected GH_PersistentParam(GH_InstanceDescription tag) : base(tag) { }
    protected GH_PersistentParam(string name, string nickname, string description, string category, string subcategory)
      : base(name, nickname, description, category, subcategory, GH_ParamAccess.item) { }
    public GH_Structure<T> PersistentData => m_persistent;
    IGH_Structure IGH_PersistentParam.PersistentData => m_persistent;
    public void ClearPersistentData() => m_persistent.Clear();
    public void SetPersistentData(params object[] values)
    {
      m_persistent.Clear();
      foreach (var v in values) m_persistent.Append(Cast(v), new GH_Path(0));
    }
    public bool SetPersistentData(IGH_Structure data)
    {
      m_persistent.Clear();
      for (int i = 0; i < data.PathCount; i++)
        m_persistent.AppendRange(data.get_Branch(i).Cast<object>().Select(Cast), data.get_Path(i));
      return RuntimeMessageLevel != GH_RuntimeMessageLevel.Error;
    }
    protected override void CollectVolatileData_Custom() { m_data.Clear(); m_data.MergeStructure(m_persistent); }
  }
}
