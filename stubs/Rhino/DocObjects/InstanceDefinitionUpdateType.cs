// Stand-in for the CAD host's block definition update types.
namespace Rhino.DocObjects
{
  public enum InstanceDefinitionUpdateType { Static = 0, Embedded = 1, LinkedAndEmbedded = 2, Linked = 3 }
}
