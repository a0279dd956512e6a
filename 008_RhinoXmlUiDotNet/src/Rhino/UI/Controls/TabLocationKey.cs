/*
 * Names four tab placements by side, with fixed values 0 through 3.
 */
namespace Rhino.UI.Controls
{
  internal enum TabLocationKey
  {
    Top = 0,
    Bottom = 1,
    Right = 2,
    Left = 3
  }
}
