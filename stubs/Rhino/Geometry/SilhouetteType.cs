// Stand-in for the CAD host's silhouette kinds of hidden-line curves.
namespace Rhino.Geometry
{
  [System.Flags]
  public enum SilhouetteType { None = 0, Projecting = 1, TangentProjects = 2, Tangent = 4, Crease = 8, Boundary = 16 }
}
