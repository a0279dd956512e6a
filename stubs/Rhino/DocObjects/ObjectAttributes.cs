// Stand-in for the CAD host's object attributes (kept as data).
namespace Rhino.DocObjects
{
  public partial class ObjectAttributes
  {
    public string Name { get; set; }
    public int LayerIndex { get; set; }
    public ObjectAttributes Duplicate() { return (ObjectAttributes)MemberwiseClone(); }
  }
}
