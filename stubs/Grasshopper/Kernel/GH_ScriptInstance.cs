// Stand-in for the node-editor host's GH_ScriptInstance: the base of a compiled script class; preview and
// before/after hooks do nothing until the script overrides them.
using System.Collections.Generic;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public abstract class GH_ScriptInstance : IGH_ScriptInstance
  {
    public abstract void InvokeRunScript(IGH_Component owner, object rhinoDocument, int iteration, List<object> inputs, IGH_DataAccess DA);
    public virtual void BeforeRunScript() { }
    public virtual void AfterRunScript() { }
    public virtual BoundingBox ClippingBox => BoundingBox.Empty;
    public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }
    public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
  }
}
