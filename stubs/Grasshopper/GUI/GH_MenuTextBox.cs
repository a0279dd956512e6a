// Stand-in for the node-editor host's GH_MenuTextBox: a text box inside a context menu.
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_MenuTextBox
  {
    public delegate void KeyDownEventHandler(GH_MenuTextBox sender, KeyEventArgs e);
    public delegate void TextChangedEventHandler(GH_MenuTextBox sender, string text);
    readonly ToolStripTextBox m_box;
    public GH_MenuTextBox(ToolStrip menu, string text, KeyDownEventHandler keydown, TextChangedEventHandler textchanged, bool enabled, int width)
    {
      m_box = new ToolStripTextBox { Text = text, Enabled = enabled, Width = width };
      if (keydown != null) m_box.KeyDown += (s, e) => keydown(this, e);
      if (textchanged != null) m_box.TextChanged += (s, e) => textchanged(this, m_box.Text);
      menu?.Items.Add(m_box);
    }
    public string Text { get => m_box.Text; set => m_box.Text = value; }
  }
}
