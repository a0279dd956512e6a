// Stand-in for the CAD host's document-open event data: whether the file was merged or referenced.
namespace Rhino
{
  public partial class DocumentOpenEventArgs
  {
    public bool Merge { get; internal set; }
    public bool Reference { get; internal set; }
  }
}
