// Stand-in for the CAD host's document lookup by document id (the id is the runtime serial number).
namespace Rhino
{
  public partial class RhinoDoc
  {
    public int DocumentId => (int)RuntimeSerialNumber;
    public static RhinoDoc FromId(int docId) { return docId <= 0 ? null : FromRuntimeSerialNumber((uint)docId); }
  }
}
