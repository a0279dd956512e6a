// Stand-in for the CAD host's base of commands that move objects: the listed objects (or copies) are transformed in the
// document and listed grips are moved.
using Rhino.Collections;
using Rhino.Geometry;
namespace Rhino.Commands
{
  public abstract class TransformCommand : Command
  {
    protected void TransformObjects(TransformObjectList list, Transform xform, bool copy, bool autoHistory)
    {
      foreach (var grip in list.GripArray()) grip.Move(xform);
      foreach (var obj in list.ObjectArray()) obj.Document?.Objects.Transform(obj, xform, !copy);
    }
  }
}
