// Stand-in for the CAD host's layout page views of a document (documents made here have none).
using System.Linq;
using Rhino.Display;
namespace Rhino.DocObjects.Tables
{
  public partial class ViewTable
  {
    public RhinoPageView[] GetPageViews() { return Views.OfType<RhinoPageView>().ToArray(); }
  }
}
