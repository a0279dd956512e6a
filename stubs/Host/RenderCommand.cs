// Stand-in for the CAD host's Render command: hands the document to the loaded render plug-in.
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.PlugIns;

namespace Host
{
  class RenderCommand : Command
  {
    public override string EnglishName => "Render";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var renderer = PlugIn.Loaded.OfType<RenderPlugIn>().LastOrDefault();
      return renderer == null ? Result.Failure : renderer.RenderDocument(doc, mode, false);
    }
  }
}
