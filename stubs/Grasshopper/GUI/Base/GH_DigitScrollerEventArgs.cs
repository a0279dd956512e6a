// Stand-in for the node-editor host's GH_DigitScrollerEventArgs: the scroller's new value.
using System;
namespace Grasshopper.GUI.Base
{
  public class GH_DigitScrollerEventArgs : EventArgs
  {
    public GH_DigitScrollerEventArgs(decimal value) { Value = value; }
    public decimal Value { get; }
  }
}
