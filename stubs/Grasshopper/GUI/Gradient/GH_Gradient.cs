// Stand-in for the node-editor host's GH_Gradient: colour grips with linear blending; the editor window is plain.
using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
namespace Grasshopper.GUI.Gradient
{
  public class GH_Gradient
  {
    readonly SortedList<double, Color> m_grips = new SortedList<double, Color>();
    public void AddGrip(double t, Color colour) { m_grips[t] = colour; }
    public Color ColourAt(double t)
    {
      if (m_grips.Count == 0) return Color.Black;
      if (t <= m_grips.Keys[0]) return m_grips.Values[0];
      for (int i = 1; i < m_grips.Count; i++)
      {
        if (t > m_grips.Keys[i]) continue;
        double f = (t - m_grips.Keys[i - 1]) / (m_grips.Keys[i] - m_grips.Keys[i - 1]);
        Color a = m_grips.Values[i - 1], b = m_grips.Values[i];
        int Mix(int x, int y) => (int)Math.Round(x + f * (y - x));
        return Color.FromArgb(Mix(a.A, b.A), Mix(a.R, b.R), Mix(a.G, b.G), Mix(a.B, b.B));
      }
      return m_grips.Values[m_grips.Count - 1];
    }
    /// <summary>
    /// Opens nothing here; the host opens its gradient editor window.
    /// </summary>
    public void DisplayGradientEditor() { }
    public bool Write(GH_IWriter writer)
    {
      writer.SetInt32("GripCount", m_grips.Count);
      for (int i = 0; i < m_grips.Count; i++) { writer.SetDouble("GripParameter" + i, m_grips.Keys[i]); writer.SetInt32("GripColour" + i, m_grips.Values[i].ToArgb()); }
      return true;
    }
    public bool Read(GH_IReader reader)
    {
      m_grips.Clear();
      for (int i = 0, n = reader.GetInt32("GripCount"); i < n; i++) AddGrip(reader.GetDouble("GripParameter" + i), Color.FromArgb(reader.GetInt32("GripColour" + i)));
      return true;
    }
  }
}
