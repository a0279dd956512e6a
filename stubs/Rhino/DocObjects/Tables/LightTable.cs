// Stand-in for the CAD host's light table: the document's sun.
namespace Rhino.DocObjects.Tables
{
  public class LightTable
  {
    internal LightTable(RhinoDoc doc) { Sun = new Render.Sun(doc); }
    public Render.Sun Sun { get; }
  }
}
