// Stand-in for the node-editor host's GH_Param<T>: volatile data, sources and the host's data collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Param<T> : GH_ActiveObject, IGH_Param where T : class, IGH_Goo
  {
    protected GH_Structure<T> m_data = new GH_Structure<T>();
    readonly List<IGH_Param> m_sources = new List<IGH_Param>();
    readonly List<IGH_Param> m_recipients = new List<IGH_Param>();
    protected GH_Param(GH_InstanceDescription tag) : base(tag) { }
    protected GH_Param(GH_InstanceDescription tag, GH_ParamAccess access) : base(tag) { Access = access; }
    protected GH_Param(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
      : base(name, nickname, description, category, subcategory) { Access = access; }
    public GH_ParamAccess Access { get; set; }
    public bool Optional { get; set; }
    public IList<IGH_Param> Sources => m_sources;
    public int SourceCount => m_sources.Count;
    public IList<IGH_Param> Recipients => m_recipients;
    public GH_Structure<T> VolatileData => m_data;
    IGH_Structure IGH_Param.VolatileData => m_data;
    public int VolatileDataCount => m_data.DataCount;
    public Type Type => typeof(T);
    public virtual string TypeName => typeof(T).IsAbstract ? typeof(T).Name : ((T)Activator.CreateInstance(typeof(T))).TypeName;
    public GH_ParamWireDisplay WireDisplay { get; set; }
    public void AddSource(IGH_Param source) { m_sources.Add(source); source.Recipients.Add(this); }
    public void RemoveAllSources() { foreach (var s in m_sources) s.Recipients.Remove(this); m_sources.Clear(); }
    public override void CreateAttributes() { m_attributes = new GH_FloatingParamAttributes(this); }
    public override bool Write(GH_IO.Serialization.GH_IWriter writer)
    {
      writer.SetInt32("Access", (int)Access); writer.SetBoolean("Optional", Optional);
      return base.Write(writer);
    }
    public override bool Read(GH_IO.Serialization.GH_IReader reader)
    {
      int access = (int)Access; bool optional = Optional;
      reader.TryGetInt32("Access", ref access); reader.TryGetBoolean("Optional", ref optional);
      Access = (GH_ParamAccess)access; Optional = optional;
      return base.Read(reader);
    }

    /// <summary>
    /// The host's version also applies the parameter's flatten, graft, simplify and reverse
    /// settings to the collected data, while this stub only collects and casts.
    /// </summary>
    public override void CollectData()
    {
      Phase = GH_SolutionPhase.Collecting;
      if (SourceCount > 0) CollectVolatileData_FromSources(); else CollectVolatileData_Custom();
      Phase = RuntimeMessageLevel == GH_RuntimeMessageLevel.Error ? GH_SolutionPhase.Failed : GH_SolutionPhase.Collected;
    }
    public override void ComputeData() { }
    public override void ClearData() { base.ClearData(); m_data.Clear(); }
    protected virtual void CollectVolatileData_Custom() { m_data.Clear(); }
    protected virtual void CollectVolatileData_FromSources()
    {
      m_data.Clear();
      foreach (var source in m_sources)
      {
        var tree = source.VolatileData;
        for (int i = 0; i < tree.PathCount; i++)
        {
          var branch = m_data.EnsurePath(tree.get_Path(i));
          foreach (var item in tree.get_Branch(i)) branch.Add(Cast(item));
        }
      }
    }
    /// <summary>Casts one item to T, with the host's conversion error when it can't.</summary>
    protected T Cast(object data)
    {
      if (data == null) return null;
      T target = null;
      if (GH_Convert.CastGoo(data, ref target)) return target;
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {(data as IGH_Goo)?.TypeName ?? data.GetType().Name} to {TypeName}");
      return null;
    }
    public void AddVolatileData(GH_Path path, int index, object data) => m_data.Insert(Cast(data), path, index);
    public void AddVolatileDataList(GH_Path path, IEnumerable list) { foreach (var d in list) m_data.Append(Cast(d), path); }
    /// <summary>
    /// Adds one plain item with no handler, where the host adds a submenu for picking the wire
    /// display style.
    /// </summary>
    public void Menu_AppendWireDisplay(ToolStripDropDown menu) { Menu_AppendItem(menu, "Wire Display"); }
    public bool Menu_AppendDisconnectWires(ToolStripDropDown menu) { Menu_AppendItem(menu, "Disconnect", null, SourceCount > 0); return SourceCount > 0; }
  }
}
