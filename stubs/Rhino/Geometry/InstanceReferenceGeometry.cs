// Stand-in for the CAD host's block instance geometry: the block definition's id and the transform that places it.
using System;
namespace Rhino.Geometry
{
  [Serializable]
  public class InstanceReferenceGeometry : GeometryBase
  {
    public InstanceReferenceGeometry(Guid instanceDefinitionId, Transform transform) { ParentIdefId = instanceDefinitionId; Xform = transform; }
    public Guid ParentIdefId { get; }
    public Transform Xform { get; private set; }
    public override GeometryBase Duplicate() => new InstanceReferenceGeometry(ParentIdefId, Xform);
    public override bool Transform(Transform xform) { Xform = xform * Xform; return true; }
  }
}
