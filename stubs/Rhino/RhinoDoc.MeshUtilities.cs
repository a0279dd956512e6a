// Stand-in for the CAD host's RhinoDoc, document events part: raised by the host start when it opens or starts a document.
using System;
namespace Rhino
{
  public partial class RhinoDoc
  {
    public static event EventHandler<DocumentOpenEventArgs> BeginOpenDocument;
    public static event EventHandler<DocumentEventArgs> NewDocument;
    internal static void RaiseBeginOpenDocument(RhinoDoc doc, string path) { BeginOpenDocument?.Invoke(doc, new DocumentOpenEventArgs(doc, path)); }
    internal static void RaiseNewDocument(RhinoDoc doc) { NewDocument?.Invoke(doc, new DocumentEventArgs(doc)); }
  }
}
