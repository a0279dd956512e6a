// Stand-in for the node-editor host's UVInterval: a two-dimensional domain, a U and a V interval.
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public struct UVInterval
  {
    public UVInterval(Interval u, Interval v) { U = u; V = v; }
    public Interval U { get; set; }
    public Interval V { get; set; }
    public override string ToString() => $"U({U}) V({V})";
  }
}
