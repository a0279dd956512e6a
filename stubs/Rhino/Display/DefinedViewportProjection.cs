// Stand-in for the CAD host's named viewport projections.
namespace Rhino.Display
{
  public enum DefinedViewportProjection { None = 0, Top = 1, Bottom = 2, Left = 3, Right = 4, Front = 5, Back = 6, Perspective = 7, TwoPointPerspective = 8 }
}
