// Stand-in for the node-editor host's GH_DigitScroller menu control: keeps its settings, raises ValueChanged when Value changes.
using System;
using System.Windows.Forms;
namespace Grasshopper.GUI.Base
{
  public class GH_DigitScroller : Control
  {
    decimal m_value;
    public decimal MinimumValue { get; set; }
    public decimal MaximumValue { get; set; }
    public int Digits { get; set; }
    public int DecimalPlaces { get; set; }
    public bool AllowRadixDrag { get; set; }
    public bool AllowTextInput { get; set; }
    public GH_DigitAlign DigitAlign { get; set; }
    public string Prefix { get; set; }
    public string Suffix { get; set; }
    public decimal Value
    {
      get => m_value;
      set
      {
        value = Math.Max(MinimumValue, Math.Min(MaximumValue, value));
        if (value == m_value) return;
        m_value = value;
        ValueChanged?.Invoke(this, new GH_DigitScrollerEventArgs(value));
      }
    }
    public event EventHandler<GH_DigitScrollerEventArgs> ValueChanged;
  }
}
