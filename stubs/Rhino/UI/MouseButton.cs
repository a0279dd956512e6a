// Stand-in for the CAD host's mouse buttons.
namespace Rhino.UI
{
  public enum MouseButton { None = 0, Left = 1, Right = 2, Middle = 4, XButton1 = 8, XButton2 = 16 }
}
