// Stand-in for the CAD host's block definition table: definitions kept in a list (the host start adds those its
// document file names), found by name ignoring case as the host finds them.
using System;
using System.Collections;
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public class InstanceDefinitionTable : IEnumerable<InstanceDefinition>
  {
    readonly List<InstanceDefinition> m_definitions = new List<InstanceDefinition>();
    readonly RhinoDoc m_doc;
    internal InstanceDefinitionTable(RhinoDoc doc) { m_doc = doc; }
    public int Count => m_definitions.Count;
    public InstanceDefinition Find(Guid id, bool ignoreDeleted) { return m_definitions.Find(d => d.Id == id && !(ignoreDeleted && d.IsDeleted)); }
    public InstanceDefinition Find(string name, bool ignoreDeleted) { return m_definitions.Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase) && !(ignoreDeleted && d.IsDeleted)); }
    public InstanceDefinition[] GetList(bool ignoreDeleted) { return m_definitions.FindAll(d => !(ignoreDeleted && d.IsDeleted)).ToArray(); }
    /// <summary>The root (default "Block") with the first number that no definition has: "Block 01", "Block 02", ...</summary>
    public string GetUnusedInstanceDefinitionName(string root)
    {
      for (int i = 1; ; i++)
      {
        string name = string.Format("{0} {1:00}", root, i);
        if (null == Find(name, false)) return name;
      }
    }
    public string GetUnusedInstanceDefinitionName() { return GetUnusedInstanceDefinitionName("Block"); }
    internal InstanceDefinition Add(string name, InstanceDefinitionUpdateType updateType, string sourceArchive)
    {
      var idef = new InstanceDefinition { Document = m_doc, Name = name, UpdateType = updateType, SourceArchive = sourceArchive };
      m_definitions.Add(idef);
      return idef;
    }
    public IEnumerator<InstanceDefinition> GetEnumerator() { return m_definitions.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
