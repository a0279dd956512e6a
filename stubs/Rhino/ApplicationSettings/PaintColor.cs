// Stand-in for the CAD host's user-interface paint colors.
namespace Rhino.ApplicationSettings
{
  public enum PaintColor
  {
    NormalStart, NormalEnd, NormalBorder, HotStart, HotEnd, HotBorder, PressedStart, PressedEnd, PressedBorder,
    TextEnabled, TextDisabled, MouseOverControlStart, MouseOverControlEnd, MouseOverControlBorder
  }
}
