// Stand-in for the CAD host's block definition (id, name, state, description, hyperlink and the file it is linked
// to). Previews are host drawing: none is made. References are the document's block instances; the document file
// holds none.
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
    public string Description { get; internal set; }
    public string Url { get; internal set; }
    public string UrlDescription { get; internal set; }
    public string SourceArchive { get; internal set; }
    public InstanceDefinitionUpdateType UpdateType { get; internal set; }
    public InstanceDefinitionLayerStyle LayerStyle { get; internal set; }
    public bool SkipNestedLinkedDefinitions { get; internal set; }
    public System.Drawing.Bitmap CreatePreviewBitmap(Display.DefinedViewportProjection definedViewportProjection, DisplayMode displayMode, System.Drawing.Size bitmapSize) { return null; }
    public InstanceObject[] GetReferences(int wheretoLook) { return new InstanceObject[0]; }
    public bool InUse(int wheretoLook) { return GetReferences(wheretoLook).Length > 0; }
  }
}
