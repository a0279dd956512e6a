/*
 * Lets the user browse and edit one macro collection in place: a list on the left, the picked
 * macro's fields on the right. Each button writes straight to the collection through ModifyItem,
 * AddItem or DeleteItem. Fill then rebuilds the list from the collection, applies the filter and
 * reselects by id. ShowMacro copies the picked macro into the text boxes, both when the selection
 * changes and after each refill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;
using Rhino.UI.Controls;

namespace RhinoXmlUiDotNet
{
  /// <summary>
  /// Edits a file's macros: the list (only names holding the filter text, when one is given), the picked macro's
  /// name, texts and script; Apply stores them, New adds a macro, Delete removes the picked one.
  /// </summary>
  sealed class MacroEditor : Form
  {
    readonly MacroCollection m_Macros;
    /// <summary>
    /// Never null, so Fill can test its length; empty means no filtering.
    /// </summary>
    readonly string m_Filter;
    readonly SplitContainer m_Split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
    readonly MacroListBox m_List = new MacroListBox { Dock = DockStyle.Fill, DrawMode = DrawMode.OwnerDrawFixed, IntegralHeight = false };
    readonly TextBox m_Name = new TextBox { Name = "Name" }, m_ButtonText = new TextBox { Name = "ButtonText" }, m_ToolTip = new TextBox { Name = "ToolTip" },
                     m_HelpText = new TextBox { Name = "HelpText" }, m_MenuText = new TextBox { Name = "MenuText" },
                     m_Script = new TextBox { Name = "Script", Multiline = true, Height = 80, ScrollBars = ScrollBars.Vertical };

    public MacroEditor(MacroCollection macros, Guid idFile, Guid idMacro, string sFilter)
    {
      m_Macros = macros;
      m_Filter = sFilter ?? string.Empty;
      Text = Localization.LocalizeString("Macro Editor", 494);
      StartPosition = FormStartPosition.CenterParent;
      ShowInTaskbar = MinimizeBox = false;
      ClientSize = new Size(620, 380);

      var fields = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(4) };
      fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      AddRow(fields, Localization.LocalizeString("Name", 495), m_Name);
      AddRow(fields, Localization.LocalizeString("Button text", 496), m_ButtonText);
      AddRow(fields, Localization.LocalizeString("Tooltip", 497), m_ToolTip);
      AddRow(fields, Localization.LocalizeString("Help text", 498), m_HelpText);
      AddRow(fields, Localization.LocalizeString("Menu text", 499), m_MenuText);
      AddRow(fields, Localization.LocalizeString("Script", 500), m_Script);
      var actions = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
      actions.Controls.Add(NewButton(Localization.LocalizeString("New", 501), (s, e) => NewMacro()));
      actions.Controls.Add(NewButton(Localization.LocalizeString("Delete", 502), (s, e) => DeleteMacro()));
      actions.Controls.Add(NewButton(Localization.LocalizeString("Apply", 503), (s, e) => Apply()));
      fields.Controls.Add(actions, 1, fields.RowCount++);

      m_Split.Panel1.Controls.Add(m_List);
      m_Split.Panel2.Controls.Add(fields);
      var close = new Button { Text = Localization.LocalizeString("Close", 504), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      Controls.Add(m_Split);
      Controls.Add(close);
      CancelButton = close;

      m_List.SelectedIndexChanged += (s, e) => ShowMacro(m_List.SelectedItem as Macro);
      // idMacro is the macro to pick first; with Guid.Empty nothing is asked for, and Fill falls
      // back to the first listed macro.
      Fill(idMacro);
    }

    /// <summary>
    /// The label and the control share the row at RowCount, and only the second Add moves RowCount
    /// on, so each call fills exactly one new row.
    /// </summary>
    static void AddRow(TableLayoutPanel layout, string label, Control control)
    {
      control.Dock = DockStyle.Fill;
      layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
      layout.Controls.Add(control, 1, layout.RowCount++);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Set at load, after the split has been docked into the 620-wide client area, so a 200-pixel
      // list pane fits inside it.
      m_Split.SplitterDistance = 200;
    }

    static Button NewButton(string text, EventHandler click)
    {
      var button = new Button { Text = text };
      button.Click += click;
      return button;
    }

    /// <summary>Lists the macros the filter lets through and picks the one with this id.</summary>
    void Fill(Guid idMacro)
    {
      m_List.Initialize(m_Macros, null == m_Macros.File ? Guid.Empty : m_Macros.File.ID, idMacro);
      // Walks backwards so removing an item does not shift the ones still to be checked; with
      // filter "line", a macro named "PolyLine" stays and "Circle" goes.
      if (m_Filter.Length > 0)
        for (int i = m_List.Items.Count - 1; i >= 0; i--)
          if (((Macro)m_List.Items[i]).TextString.IndexOf(m_Filter, StringComparison.CurrentCultureIgnoreCase) < 0)
            m_List.Items.RemoveAt(i);
      // When the macro to pick was filtered out or none was asked for, the first remaining macro
      // is picked.
      if (m_List.SelectedIndex < 0 && m_List.Items.Count > 0)
        m_List.SelectedIndex = 0;
      // Also called directly, so the fields are right even when no selection change fired; an
      // empty list leaves them blank.
      ShowMacro(m_List.SelectedItem as Macro);
    }

    void ShowMacro(Macro macro)
    {
      m_Name.Text = null == macro ? string.Empty : macro.TextString;
      m_ButtonText.Text = null == macro ? string.Empty : macro.ButtonTextString;
      m_ToolTip.Text = null == macro ? string.Empty : macro.ToolTipString;
      m_HelpText.Text = null == macro ? string.Empty : macro.HelpTextString;
      m_MenuText.Text = null == macro ? string.Empty : macro.MenuTextString;
      m_Script.Text = null == macro ? string.Empty : macro.Script;
    }

    void Apply()
    {
      Macro macro = m_List.SelectedItem as Macro;
      if (null == macro)
        return;
      // The clone takes all the edits and replaces the stored macro under the original's id, which
      // Fill then uses to pick it again.
      Macro edited = macro.Clone();
      // The name changes only when the box is not blank and differs from the stored name; the
      // trimmed text goes through NewItemName before it is stored.
      if (m_Name.Text.Trim().Length > 0 && m_Name.Text != macro.TextString)
        edited.TextString = m_Macros.NewItemName(m_Name.Text.Trim());
      edited.ButtonTextString = m_ButtonText.Text;
      edited.ToolTipString = m_ToolTip.Text;
      edited.HelpTextString = m_HelpText.Text;
      edited.MenuTextString = m_MenuText.Text;
      edited.Script = m_Script.Text;
      m_Macros.ModifyItem(macro.ID, edited);
      // If the new name no longer holds the filter text, the macro drops out of the list and the
      // first remaining one is picked.
      Fill(macro.ID);
    }

    void NewMacro()
    {
      using (var macro = new Macro())
      {
        macro.CreateID();
        macro.TextString = m_Macros.NewItemName(string.Empty);
        if (m_Macros.AddItem(macro) >= 0)
          Fill(macro.ID);
      }
    }

    void DeleteMacro()
    {
      Macro macro = m_List.SelectedItem as Macro;
      // After a delete no id is passed, so Fill picks the first remaining macro.
      if (null != macro && m_Macros.DeleteItem(macro.ID))
        Fill(Guid.Empty);
    }
  }
}
