// Stand-in for the node-editor host's IGH_PreviewArgs: what a component's viewport preview draws into.
using Rhino.Display;
namespace Grasshopper.Kernel
{
  public partial interface IGH_PreviewArgs
  {
    DisplayPipeline Display { get; }
    RhinoViewport Viewport { get; }
    int DefaultCurveThickness { get; }
  }
}
