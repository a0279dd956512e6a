// Stand-in for the node-editor host's GH_DigitAlign: where a digit scroller puts its digits.
namespace Grasshopper.GUI.Base
{
  public enum GH_DigitAlign { Prefix, Suffix }
}
