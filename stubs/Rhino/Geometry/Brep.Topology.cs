// Stand-in for the CAD host's Brep topology and sweeps: kernel work. Stand-in breps hold no edges, trims or vertices,
// and a sweep gives no breps, as the host answers a failed sweep; curvature-analysis meshes are none.
using System.Collections.Generic;
using Rhino.Geometry.Collections;
namespace Rhino.Geometry
{
  public partial class Brep
  {
    public BrepTopologyList<BrepEdge> Edges => new BrepTopologyList<BrepEdge>(new List<BrepEdge>());
    public BrepTopologyList<BrepTrim> Trims => new BrepTopologyList<BrepTrim>(new List<BrepTrim>());
    public BrepTopologyList<BrepVertex> Vertices => new BrepTopologyList<BrepVertex>(new List<BrepVertex>());
    public BrepTopologyList<Surface> Surfaces => new BrepTopologyList<Surface>(new List<Surface>(Faces));
    public static Brep[] CreateFromSweep(Curve rail1, Curve rail2, IEnumerable<Curve> shapes, bool closed, double tolerance) => null;
    public static Mesh[] CreateCurvatureAnalysisMesh(Brep brep, ApplicationSettings.CurvatureAnalysisSettingsState state) => new Mesh[0];
  }
}
