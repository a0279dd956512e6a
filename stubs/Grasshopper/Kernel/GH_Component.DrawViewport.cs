// Stand-in for the node-editor host's GH_Component preview, bake and render hooks (drawing is plain here).
using System;
using System.Collections.Generic;
using Rhino.DocObjects;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_Component
  {
    public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
    public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }
    public virtual void BakeGeometry(Rhino.RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids) { }
    public virtual void AppendRenderGeometry(GH_RenderArgs args) { }
  }
}
