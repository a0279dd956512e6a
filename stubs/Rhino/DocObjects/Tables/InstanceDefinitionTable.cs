// Stand-in for the CAD host's block definition table: definitions kept in a list (documents made here hold none).
using System;
using System.Collections;
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public class InstanceDefinitionTable : IEnumerable<InstanceDefinition>
  {
    readonly List<InstanceDefinition> m_definitions = new List<InstanceDefinition>();
    public int Count => m_definitions.Count;
    public InstanceDefinition Find(Guid id, bool ignoreDeleted) { return m_definitions.Find(d => d.Id == id && !(ignoreDeleted && d.IsDeleted)); }
    public InstanceDefinition Find(string name, bool ignoreDeleted) { return m_definitions.Find(d => d.Name == name && !(ignoreDeleted && d.IsDeleted)); }
    public IEnumerator<InstanceDefinition> GetEnumerator() { return m_definitions.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
  }
}
