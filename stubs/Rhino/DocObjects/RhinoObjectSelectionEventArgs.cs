// Stand-in for the CAD host's selection event data.
using System;
namespace Rhino.DocObjects
{
  public class RhinoObjectSelectionEventArgs : EventArgs
  {
    internal RhinoObjectSelectionEventArgs(RhinoObject o, bool selected) { RhinoObjects = new[] { o }; Selected = selected; Document = o.Document; }
    public RhinoDoc Document { get; }
    public bool Selected { get; }
    public RhinoObject[] RhinoObjects { get; }
  }
}
