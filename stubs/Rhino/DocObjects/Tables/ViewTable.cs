// Stand-in for the CAD host's view table: no views are drawn here.
namespace Rhino.DocObjects.Tables
{
  public partial class ViewTable
  {
    public void Redraw() { }
  }
}
