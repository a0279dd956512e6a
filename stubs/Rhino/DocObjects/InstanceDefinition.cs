// Stand-in for the CAD host's block definition (id, name and state).
using System;
namespace Rhino.DocObjects
{
  public class InstanceDefinition
  {
    public Guid Id { get; internal set; } = Guid.NewGuid();
    public string Name { get; set; }
    public bool IsDeleted { get; internal set; }
    public bool IsTenuous { get; internal set; }
    public bool IsReference { get; internal set; }
  }
}
