// Stand-in for the CAD host's layer table: layers kept in a list.
using System.Collections.Generic;
namespace Rhino.DocObjects.Tables
{
  public partial class LayerTable
  {
    readonly List<Layer> _layers = new List<Layer>();
    internal LayerTable(RhinoDoc doc) { Document = doc; }
    public RhinoDoc Document { get; }
    public int Count => _layers.Count;
    public Layer this[int index] => _layers[index];
    public int Add(Layer layer) { layer.LayerIndex = _layers.Count; _layers.Add(layer); return layer.LayerIndex; }
    /// <summary>Adds a layer; -1 when the name is taken.</summary>
    public int Add(string layerName, System.Drawing.Color layerColor) { return _layers.Exists(l => l.Name == layerName) ? -1 : Add(new Layer { Name = layerName, Color = layerColor }); }
  }
}
