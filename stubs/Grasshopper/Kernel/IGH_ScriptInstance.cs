// Stand-in for the node-editor host's IGH_ScriptInstance: what a compiled script class offers its component.
using System.Collections.Generic;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public interface IGH_ScriptInstance
  {
    void InvokeRunScript(IGH_Component owner, object rhinoDocument, int iteration, List<object> inputs, IGH_DataAccess DA);
    void BeforeRunScript();
    void AfterRunScript();
    BoundingBox ClippingBox { get; }
    void DrawViewportMeshes(IGH_PreviewArgs args);
    void DrawViewportWires(IGH_PreviewArgs args);
  }
}
