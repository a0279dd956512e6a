// Stand-in for the CAD host's block definition (id, name, state, description, hyperlink and the file it is linked
// to). Previews are host drawing: none is made. References are the document's block instances.
using System;
using System.Linq;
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
    internal RhinoDoc Document;
    /// <summary>No definition holds another here: 0 and 1 answer the document's instances of this one, 2 (references from other definitions) none.</summary>
    public InstanceObject[] GetReferences(int wheretoLook)
    {
      if (wheretoLook == 2 || Document == null) return new InstanceObject[0];
      return Document.Objects.OfType<InstanceObject>().Where(o => ((Geometry.InstanceReferenceGeometry)o.Geometry).ParentIdefId == Id).ToArray();
    }
    public bool InUse(int wheretoLook) { return GetReferences(wheretoLook).Length > 0; }
  }
}
