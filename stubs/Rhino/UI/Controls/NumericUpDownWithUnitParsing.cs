// Stand-in for the CAD host's number box that reads typed numbers (a unit after the number is allowed and ignored):
// its text shows the value with its prefix, or the alternate text when that is on; typing sets the value.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Eto.Forms;
namespace Rhino.UI.Controls
{
  public class NumericUpDownWithUnitParsing : TextBox
  {
    double m_value;
    string m_prefix = "", m_alternate = "";
    bool m_alternate_visible, m_updating;

    public NumericUpDownWithUnitParsing() : this(false) { }
    public NumericUpDownWithUnitParsing(bool showUpDown) { ShowUpDown = showUpDown; ShowText(); }

    public bool ShowUpDown { get; }
    public double MinValue { get; set; } = double.MinValue;
    public double MaxValue { get; set; } = double.MaxValue;
    public double Increment { get; set; } = 1.0;
    public int MaximumDecimalPlaces { get; set; } = 6;
    public bool WantReturnInPanel { get; set; }
    public string Prefix { get { return m_prefix; } set { m_prefix = value ?? ""; ShowText(); } }
    public string AlternateText { get { return m_alternate; } set { m_alternate = value ?? ""; ShowText(); } }
    public bool IsAlternateTextVisible { get { return m_alternate_visible; } set { m_alternate_visible = value; ShowText(); } }

    public event EventHandler<EventArgs> ValueChanged;

    public double Value
    {
      get { return m_value; }
      set
      {
        value = Math.Max(MinValue, Math.Min(MaxValue, value));
        if (value == m_value) return;
        m_value = value;
        ShowText();
        ValueChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    public BindableBinding<NumericUpDownWithUnitParsing, double> ValueBinding =>
      new BindableBinding<NumericUpDownWithUnitParsing, double>(this, c => c.Value, (c, v) => c.Value = v, (c, h) => c.ValueChanged += h, (c, h) => c.ValueChanged -= h);

    void ShowText()
    {
      m_updating = true;
      Text = m_alternate_visible ? m_alternate : m_prefix + Math.Round(m_value, MaximumDecimalPlaces).ToString(CultureInfo.InvariantCulture);
      m_updating = false;
    }

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      if (m_updating) return;
      var m = Regex.Match(Text ?? "", @"[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?");
      if (m.Success && double.TryParse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
        Value = v;
    }
  }
}
