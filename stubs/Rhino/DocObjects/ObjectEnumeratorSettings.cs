// Stand-in for the CAD host's object enumeration filter; only deleted objects are left out.
namespace Rhino.DocObjects
{
  public partial class ObjectEnumeratorSettings
  {
    public bool DeletedObjects { get; set; }
  }
}
