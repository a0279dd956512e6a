// Stand-in for the CAD host's object count with an enumeration filter.
using System.Linq;
namespace Rhino.DocObjects.Tables
{
  public partial class ObjectTable
  {
    public int ObjectCount(ObjectEnumeratorSettings filter) { return List.Count(o => filter.DeletedObjects || !o.IsDeleted); }
  }
}
