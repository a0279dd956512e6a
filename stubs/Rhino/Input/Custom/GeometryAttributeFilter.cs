// Stand-in for the CAD host's geometry attribute filter flags.
namespace Rhino.Input.Custom
{
  [System.Flags]
  public enum GeometryAttributeFilter : uint
  {
    WireCurve = 1, EdgeCurve = 2, ClosedCurve = 4, OpenCurve = 8, SeamEdge = 16, ManifoldEdge = 32, NonManifoldEdge = 64,
    MatedEdge = ManifoldEdge | NonManifoldEdge, SurfaceBoundaryEdge = 128, TrimmingBoundaryEdge = 256, BoundaryEdge = SurfaceBoundaryEdge | TrimmingBoundaryEdge,
    ClosedSurface = 512, OpenSurface = 1024, ClosedPolysrf = 2048, OpenPolysrf = 4096, ClosedMesh = 8192, OpenMesh = 16384,
    BoundaryInnerLoop = 32768, MateLessInnerLoop = 65536, InnerLoop = BoundaryInnerLoop | MateLessInnerLoop,
    BoundaryOuterLoop = 131072, MateLessOuterLoop = 262144, OuterLoop = BoundaryOuterLoop | MateLessOuterLoop,
    SlitLoop = 524288, AcceptAllAttributes = 0xFFFFFFFF
  }
}
