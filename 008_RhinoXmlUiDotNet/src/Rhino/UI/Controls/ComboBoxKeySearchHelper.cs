/*
 * Adds type-ahead search to a ComboBox. Each printable key extends a typed prefix, which is kept
 * only while keys come within a second of each other, and the first item whose text starts with
 * that prefix is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// Lets a drop-down list be searched by typing: the keys typed in quick succession pick the first entry whose text
  /// starts with them.
  /// </summary>
  public class ComboBoxKeySearchHelper : Component
  {
    const int ResetMilliseconds = 1000;
    ComboBox m_ComboBox;
    string m_Typed = string.Empty;
    DateTime m_LastKey = DateTime.MinValue;

    public ComboBoxKeySearchHelper(IContainer container)
    {
      container?.Add(this);
    }

    public ComboBox ComboBox
    {
      get { return m_ComboBox; }
      // Unhooks the previous box before hooking the new one, so only one box feeds this helper.
      set
      {
        if (null != m_ComboBox)
          m_ComboBox.KeyPress -= OnKeyPress;
        m_ComboBox = value;
        if (null != m_ComboBox)
          m_ComboBox.KeyPress += OnKeyPress;
      }
    }

    void OnKeyPress(object sender, KeyPressEventArgs e)
    {
      if (char.IsControl(e.KeyChar))
        return;
      DateTime now = DateTime.Now;
      // Example with items Apple, Banana, Blue: typing b picks Banana, then l within a second
      // makes bl and picks Blue.
      if ((now - m_LastKey).TotalMilliseconds > ResetMilliseconds)
        m_Typed = string.Empty;
      m_LastKey = now;
      m_Typed += e.KeyChar;
      for (int i = 0; i < m_ComboBox.Items.Count; i++)
      {
        if (m_ComboBox.GetItemText(m_ComboBox.Items[i]).StartsWith(m_Typed, StringComparison.CurrentCultureIgnoreCase))
        {
          m_ComboBox.SelectedIndex = i;
          break;
        }
      }
      // Marked handled even when nothing matches.
      e.Handled = true;
    }
  }
}
