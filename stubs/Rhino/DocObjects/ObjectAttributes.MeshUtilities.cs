// Stand-in for the CAD host's object attributes, colour part.
using System.Drawing;
namespace Rhino.DocObjects
{
  public partial class ObjectAttributes
  {
    public ObjectColorSource ColorSource { get; set; }
    public Color ObjectColor { get; set; } = Color.Black;
    /// <summary>
    /// ColorFromMaterial gives the layer colour in this stub; Rhino uses the material's colour.
    /// </summary>
    public Color DrawColor(RhinoDoc document) { return ColorSource == ObjectColorSource.ColorFromObject || document == null || LayerIndex < 0 || LayerIndex >= document.Layers.Count ? ObjectColor : document.Layers[LayerIndex].Color; }
  }
}
