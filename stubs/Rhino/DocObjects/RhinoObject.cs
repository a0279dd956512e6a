// Stand-in for the CAD host's document object: id, geometry, attributes and selection state.
using System;
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class RhinoObject
  {
    internal bool Selected;
    public Guid Id { get; internal set; }
    public GeometryBase Geometry { get; internal set; }
    public ObjectAttributes Attributes { get; set; } = new ObjectAttributes();
    public RhinoDoc Document { get; internal set; }
    public virtual ObjectType ObjectType => ObjectType.None;
    public bool IsDeleted { get; internal set; }
    /// <returns>0 when not selected, 2 when selected.</returns>
    public int IsSelected(bool checkSubObjects) { return Selected ? 2 : 0; }
    public int Select(bool on) { Selected = on; return on ? 1 : 0; }
    public override string ToString() { return GetType().Name + " " + Id; }
  }
}
