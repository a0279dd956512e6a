// Stand-in for the CAD host's point drawing styles.
namespace Rhino.Display
{
  public enum PointStyle { Simple = 0, ControlPoint = 1, ActivePoint = 2, X = 3, RoundSimple = 4, RoundControlPoint = 5, RoundActivePoint = 6, Square = 7, Pin = 8, Triangle = 9 }
}
