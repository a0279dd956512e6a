/*
 * A modal picker: one constructor fills a plain ListBox with a starting selection, the other fills
 * a CheckedListBox with starting check states, and both arrange the form through the static
 * Layout, which ComboListBoxForm also uses. Either way the list ends up in m_list, so after the
 * dialog closes the caller reads SelectedItem or GetCheckedItemStates from the same field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Pick one item from a list, or check any of them when check states are given.
  /// </summary>
  class ListBoxForm : Form
  {
    /// <summary>
    /// Typed as ListBox so that it can hold either a plain ListBox or a CheckedListBox, which
    /// derives from it.
    /// </summary>
    readonly ListBox m_list;

    public ListBoxForm(string title, string message, IList items, object selectedItem)
    {
      m_list = new ListBox { Dock = DockStyle.Fill };
      Layout(this, title, message, m_list);
      foreach (var item in items)
        m_list.Items.Add(item);
      // Set after the items are added, because the selection is looked up among the list's own
      // items.
      m_list.SelectedItem = selectedItem;
    }

    public ListBoxForm(string title, string message, IList items, IList<bool> checkState)
    {
      var checkList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
      m_list = checkList;
      Layout(this, title, message, m_list);
      // checkState is indexed in step with items, so it needs at least as many entries as there
      // are items.
      for (int i = 0; i < items.Count; i++)
        checkList.Items.Add(items[i], checkState[i]);
    }

    public object SelectedItem()
    {
      return m_list.SelectedItem;
    }

    public bool[] GetCheckedItemStates()
    {
      var checkList = m_list as CheckedListBox;
      var rc = new bool[m_list.Items.Count];
      // The null check sits in the loop condition, so for a plain ListBox the loop never runs and
      // every entry stays false, while the array length still matches the item count.
      for (int i = 0; null != checkList && i < rc.Length; i++)
        rc[i] = checkList.GetItemChecked(i);
      return rc;
    }

    /// <summary>
    /// Message on top, the list control, OK and Cancel at the bottom.
    /// </summary>
    internal static void Layout(Form form, string title, string message, Control list)
    {
      form.Text = title;
      form.StartPosition = FormStartPosition.CenterParent;
      form.ShowInTaskbar = false;
      form.ClientSize = new System.Drawing.Size(300, 240);
      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
      var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
      var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
      buttons.Controls.Add(ok);
      // Both buttons dock Right, and WinForms docks the last-added control first, so Cancel takes
      // the far right and OK sits to its left.
      buttons.Controls.Add(cancel);
      // Enter and Esc press these buttons, and their DialogResult closes the modal form with OK or
      // Cancel.
      form.AcceptButton = ok;
      form.CancelButton = cancel;
      // The Fill list is added before the label and the button panel, so those two dock to their
      // edges first and the list fills the space left between them.
      form.Controls.Add(list);
      form.Controls.Add(new Label { Text = message, Dock = DockStyle.Top });
      form.Controls.Add(buttons);
    }
  }
}
