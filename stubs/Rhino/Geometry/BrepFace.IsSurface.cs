// Stand-in for the CAD host's BrepFace.IsSurface: the stand-in's faces are untrimmed quads.
namespace Rhino.Geometry
{
  public partial class BrepFace
  {
    public bool IsSurface => true;
  }
}
