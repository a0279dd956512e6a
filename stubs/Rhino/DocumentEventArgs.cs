// Stand-in for the CAD host's document event data.
using System;
namespace Rhino
{
  public class DocumentEventArgs : EventArgs
  {
    internal DocumentEventArgs(RhinoDoc doc) { Document = doc; }
    public RhinoDoc Document { get; }
  }
}
