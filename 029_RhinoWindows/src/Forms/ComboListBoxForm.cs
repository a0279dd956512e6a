using System.Collections;
using System.Windows.Forms;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Pick one item from a drop-down list; the first item is selected at the start.
  /// </summary>
  class ComboListBoxForm : Form
  {
    readonly ComboBox m_combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

    public ComboListBoxForm(string title, string message, IList items)
    {
      ListBoxForm.Layout(this, title, message, m_combo);
      foreach (var item in items)
        m_combo.Items.Add(item);
      m_combo.SelectedIndex = 0;
    }

    public object SelectedItem()
    {
      return m_combo.SelectedItem;
    }
  }
}
