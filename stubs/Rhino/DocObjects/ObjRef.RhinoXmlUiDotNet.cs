// Stand-in for the release of an object reference (it holds nothing to release).
namespace Rhino.DocObjects
{
  public partial class ObjRef : System.IDisposable
  {
    public void Dispose() { }
  }
}
