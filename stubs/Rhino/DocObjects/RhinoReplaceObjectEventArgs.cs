// Stand-in for the CAD host's "object replaced" event data.
using System;
namespace Rhino.DocObjects
{
  public class RhinoReplaceObjectEventArgs : EventArgs
  {
    internal RhinoReplaceObjectEventArgs(RhinoDoc doc, RhinoObject oldObject, RhinoObject newObject) { Document = doc; OldRhinoObject = oldObject; NewRhinoObject = newObject; }
    public RhinoDoc Document { get; }
    public Guid ObjectId => NewRhinoObject.Id;
    public RhinoObject OldRhinoObject { get; }
    public RhinoObject NewRhinoObject { get; }
  }
}
