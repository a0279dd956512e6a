// Stand-in for the CAD host's MeshPoint (a point on a mesh face).
namespace Rhino.Geometry
{
  public class MeshPoint
  {
    public Mesh Mesh { get; internal set; }
    public int FaceIndex { get; internal set; } = -1;
    public Point3d Point { get; internal set; }
    /// <summary>Weights of the face corners A, B, C, D.</summary>
    public double[] T { get; internal set; } = new double[4];
    public ComponentIndex ComponentIndex => new ComponentIndex(ComponentIndexType.MeshFace, FaceIndex);
  }
}
