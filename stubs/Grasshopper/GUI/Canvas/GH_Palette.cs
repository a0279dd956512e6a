// Stand-in for the node-editor host's GH_Palette.
namespace Grasshopper.GUI.Canvas
{
  public enum GH_Palette { Normal = 0, Hidden = 1, Locked = 2, Warning = 3, Error = 4, White = 5, Grey = 6, Black = 7, Transparent = 8, Pink = 9, Blue = 10, Brown = 11 }
}
