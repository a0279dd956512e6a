// Stand-in for the CAD host's document-open event data.
namespace Rhino
{
  public partial class DocumentOpenEventArgs : DocumentEventArgs
  {
    internal DocumentOpenEventArgs(RhinoDoc doc, string fileName) : base(doc) { FileName = fileName; }
    public string FileName { get; }
  }
}
