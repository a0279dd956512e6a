// Stand-in for the node-editor host's GH_RenderArgs: geometry a component adds to a render (kept as a list).
using System.Collections.Generic;
using Rhino.Geometry;
namespace Grasshopper.Kernel
{
  public class GH_RenderArgs
  {
    public List<KeyValuePair<Mesh, object>> Meshes { get; } = new List<KeyValuePair<Mesh, object>>();
    public GH_RenderArgs Geomety => this;
    public void Add(Mesh mesh, object material) => Meshes.Add(new KeyValuePair<Mesh, object>(mesh, material));
  }
}
