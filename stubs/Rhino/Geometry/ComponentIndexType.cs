// Stand-in for the CAD host's ComponentIndexType (kind of sub-object a component index names).
namespace Rhino.Geometry
{
  public enum ComponentIndexType
  {
    InvalidType = 0,
    BrepVertex = 1,
    BrepEdge = 2,
    BrepFace = 3,
    BrepTrim = 4,
    BrepLoop = 5,
    MeshVertex = 11,
    MeshTopologyVertex = 12,
    MeshTopologyEdge = 13,
    MeshFace = 14,
    MeshNgon = 15,
  }
}
