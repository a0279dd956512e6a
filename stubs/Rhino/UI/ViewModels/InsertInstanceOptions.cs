// Stand-in for the CAD host's description of a block to insert: its definition, name, links and how it updates.
using System;
using Rhino.DocObjects;
namespace Rhino.UI.ViewModels
{
  public class InsertInstanceOptions
  {
    public InsertInstanceOptions() { }
    public InsertInstanceOptions(InstanceDefinition idef, uint documentSerialNumber)
    {
      BlockId = idef.Id;
      BlockName = idef.Name;
      DocumentSerialNumber = documentSerialNumber;
    }
    public uint DocumentSerialNumber { get; }
    public Guid BlockId { get; set; }
    public string BlockName { get; set; }
    public string BlockDescription { get; set; }
    public string Url { get; set; }
    public string UrlDescription { get; set; }
    public InstanceDefinitionUpdateType UpdateType { get; set; }
    public InstanceDefinitionLayerStyle LayerStyle { get; set; }
    public bool SkipNestedLinkedDefinitions { get; set; }
    /// <summary>By block name, ignoring case.</summary>
    public static int Compare(InsertInstanceOptions a, InsertInstanceOptions b) { return string.Compare(a?.BlockName, b?.BlockName, StringComparison.OrdinalIgnoreCase); }
    public override string ToString() { return BlockName; }
  }
}
