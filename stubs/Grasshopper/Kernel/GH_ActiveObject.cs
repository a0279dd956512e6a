// Stand-in for the node-editor host's GH_ActiveObject: solution phase and runtime messages.
using System.Collections.Generic;
using System.Linq;
namespace Grasshopper.Kernel
{
  public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
  {
    readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> m_messages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();
    protected GH_ActiveObject(GH_InstanceDescription tag) : base(tag) { }
    protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory) { }
    public GH_SolutionPhase Phase { get; set; }
    public bool Locked { get; set; }
    public bool Hidden { get; set; }
    public GH_RuntimeMessageLevel RuntimeMessageLevel => m_messages.Count == 0 ? GH_RuntimeMessageLevel.Blank : m_messages.Max(m => m.Key);
    public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level) => m_messages.Where(m => m.Key == level).Select(m => m.Value).ToList();
    public IEnumerable<KeyValuePair<GH_RuntimeMessageLevel, string>> AllRuntimeMessages => m_messages;
    public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
    {
      if (!m_messages.Any(m => m.Key == level && m.Value == text)) m_messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
    }
    public virtual void ClearRuntimeMessages() => m_messages.Clear();
    public abstract void CollectData();
    public abstract void ComputeData();
    public virtual void ClearData() { ClearRuntimeMessages(); Phase = GH_SolutionPhase.Blank; }
  }
}
