// Stand-in for the CAD host's render plug-in base; the host's Render command calls Render on it.
using Rhino.Commands;
namespace Rhino.PlugIns
{
  public abstract class RenderPlugIn : PlugIn
  {
    protected abstract Result Render(RhinoDoc doc, RunMode mode, bool fastPreview);
    internal Result RenderDocument(RhinoDoc doc, RunMode mode, bool fastPreview) { return Render(doc, mode, fastPreview); }
  }
}
