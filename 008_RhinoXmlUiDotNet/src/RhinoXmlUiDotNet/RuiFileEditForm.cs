/*
 * Edits the toolbars of one workspace file, found by name in RuiEnvironment.FileCollection.
 * Picking a toolbar refills the button list. Each button action changes the toolbar directly or
 * through the wizard or the button editor. FillButtons then rebuilds the list from the toolbar and
 * reselects by index, so the list shows the toolbar's current state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;
using Toolbars.NewButtonWizard;
using ToolBar = Rhino.UI.ToolBar;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Edits the toolbars of an open workspace file, given by its name: the file's toolbars, the picked toolbar's
  /// buttons; "New button" runs the new-button wizard (the button goes after the picked one), "Edit button" opens the
  /// button editor, "Delete button" removes the picked button.
  /// </summary>
  sealed class RuiFileEditForm : Form
  {
    readonly RuiFile m_File;
    readonly SplitContainer m_Split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
    readonly ListBox m_ToolBars = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
    readonly ListBox m_Buttons = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

    public RuiFileEditForm(string sFileName)
    {
      // May be null for an unknown name; the title then shows the given name and both lists stay
      // empty.
      m_File = RuiEnvironment.FileCollection.File(sFileName);
      Text = string.Format(Localization.LocalizeString("Edit Toolbars - {0}", 510), null == m_File ? sFileName : m_File.FileAlias);
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = false;
      ClientSize = new Size(520, 340);

      m_Split.Panel1.Controls.Add(m_ToolBars);
      m_Split.Panel1.Controls.Add(new Label { Text = Localization.LocalizeString("Toolbars", 511), Dock = DockStyle.Top });
      m_Split.Panel2.Controls.Add(m_Buttons);
      m_Split.Panel2.Controls.Add(new Label { Text = Localization.LocalizeString("Buttons", 512), Dock = DockStyle.Top });
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      var close = new Button { Text = Localization.LocalizeString("Close", 513), DialogResult = DialogResult.Cancel };
      buttons.Controls.Add(NewButton(Localization.LocalizeString("New button", 514), (s, e) => NewToolBarButton()));
      buttons.Controls.Add(NewButton(Localization.LocalizeString("Edit button", 515), (s, e) => EditToolBarButton()));
      buttons.Controls.Add(NewButton(Localization.LocalizeString("Delete button", 516), (s, e) => DeleteToolBarButton()));
      buttons.Controls.Add(close);
      Controls.Add(m_Split);
      Controls.Add(buttons);
      CancelButton = close;

      // Hooked before the first selection below, so picking the first toolbar fills its buttons;
      // -1 leaves no button picked.
      m_ToolBars.SelectedIndexChanged += (s, e) => FillButtons(-1);
      if (null != m_File)
        foreach (ToolBar toolBar in m_File.ToolBars.GetSortedList())
          m_ToolBars.Items.Add(toolBar);
      if (m_ToolBars.Items.Count > 0)
        m_ToolBars.SelectedIndex = 0;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      m_Split.SplitterDistance = 220;
    }

    static Button NewButton(string text, EventHandler click)
    {
      var button = new Button { Text = text, AutoSize = true };
      button.Click += click;
      return button;
    }

    ToolBar CurrentToolBar { get { return m_ToolBars.SelectedItem as ToolBar; } }

    /// <summary>What a button shows in the list: its text, else its macro's name; separators as a line.</summary>
    sealed class ButtonEntry
    {
      public ButtonEntry(ToolBarItem item) { Item = item; }
      public ToolBarItem Item { get; }
      public override string ToString()
      {
        // A button with text "Circle" shows "Circle"; one without text shows its left macro's
        // name, or the item's own string when it has no left macro.
        if (Item.IsSeparator) return "------";
        if (!string.IsNullOrEmpty(Item.ButtonTextString)) return Item.ButtonTextString;
        return null == Item.LeftMacro ? Item.ToString() : Item.LeftMacro.TextString;
      }
    }

    void FillButtons(int select)
    {
      m_Buttons.Items.Clear();
      ToolBar toolBar = CurrentToolBar;
      if (null == toolBar)
        return;
      foreach (ToolBarItem item in toolBar)
        m_Buttons.Items.Add(new ButtonEntry(item));
      // Clamps to the last entry: deleting the last of five buttons passes 4 and picks index 3; -1
      // or an empty list leaves nothing picked.
      m_Buttons.SelectedIndex = Math.Min(select, m_Buttons.Items.Count - 1);
    }

    void NewToolBarButton()
    {
      ToolBar toolBar = CurrentToolBar;
      if (null == toolBar)
        return;
      // With no button picked the new one goes at the end; with button 2 picked it goes at 3.
      int insertAt = m_Buttons.SelectedIndex < 0 ? toolBar.Count : m_Buttons.SelectedIndex + 1;
      // The list is refilled only on OK, picking the wizard's new item by its id.
      using (var wizard = new NewButtonWizardForm(toolBar, insertAt))
        if (DialogResult.OK == wizard.ShowDialog(this))
          FillButtons(toolBar.IndexOf(wizard.NewItem.ID));
    }

    void EditToolBarButton()
    {
      var entry = m_Buttons.SelectedItem as ButtonEntry;
      // Refilled at the same index, so the list shows the edited text.
      if (null != entry && DialogResult.OK == Toolbars.ButtonEditor.Edit(this, entry.Item))
        FillButtons(m_Buttons.SelectedIndex);
    }

    void DeleteToolBarButton()
    {
      var entry = m_Buttons.SelectedItem as ButtonEntry;
      // An entry is listed only while a toolbar is picked, so CurrentToolBar is set here; the
      // refill at the same index picks the button that moved up, or the new last one.
      if (null != entry && CurrentToolBar.DeleteItem(entry.Item.ID))
        FillButtons(m_Buttons.SelectedIndex);
    }
  }
}
