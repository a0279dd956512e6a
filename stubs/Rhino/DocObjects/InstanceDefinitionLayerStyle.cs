// Stand-in for the CAD host's layer styles of linked block definitions.
namespace Rhino.DocObjects
{
  public enum InstanceDefinitionLayerStyle { None = 0, Active = 1, Reference = 2 }
}
