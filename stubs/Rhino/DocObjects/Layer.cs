// Stand-in for the CAD host's layer: a name and its index in the layer table.
namespace Rhino.DocObjects
{
  public partial class Layer
  {
    public string Name { get; set; }
    public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Black;
    public int LayerIndex { get; internal set; } = -1;
  }
}
