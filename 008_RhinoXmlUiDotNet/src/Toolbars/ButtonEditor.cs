/*
 * A modal dialog of five labelled rows, each appended by AddRow, filled by the constructor from
 * the item's text and its left and right macros through Fill. Edit shows it and, on OK, Apply
 * clones the item, lets Store update or create one macro per side and write back the macro ids,
 * and replaces the item in its parent with ModifyItem. The button text typed goes into the left
 * macro only.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Rhino.UI;

namespace Toolbars
{
  /// <summary>
  /// Edits a toolbar button: its text and, for the left and the right click, the macro's tooltip and script. OK
  /// stores them in the button's macros (a side without a macro gets a new one in the button's file when a script
  /// is given).
  /// </summary>
  sealed class ButtonEditor : Form
  {
    readonly TextBox m_Text = new TextBox();
    readonly TextBox m_LeftToolTip = new TextBox(), m_LeftScript = new TextBox { Multiline = true, Height = 60 };
    readonly TextBox m_RightToolTip = new TextBox(), m_RightScript = new TextBox { Multiline = true, Height = 60 };

    ButtonEditor(ToolBarItem item)
    {
      Text = Localization.LocalizeString("Button Editor", 214);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterParent;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      var layout = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(8) };
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      // The label column sizes to its widest label; the input column is fixed at 320 pixels and
      // each control fills it.
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320));
      AddRow(layout, Localization.LocalizeString("Text", 215), m_Text);
      AddRow(layout, Localization.LocalizeString("Left tooltip", 216), m_LeftToolTip);
      AddRow(layout, Localization.LocalizeString("Left command", 217), m_LeftScript);
      AddRow(layout, Localization.LocalizeString("Right tooltip", 218), m_RightToolTip);
      AddRow(layout, Localization.LocalizeString("Right command", 219), m_RightScript);
      var ok = new Button { Text = Localization.LocalizeString("OK", 220), DialogResult = DialogResult.OK };
      var cancel = new Button { Text = Localization.LocalizeString("Cancel", 221), DialogResult = DialogResult.Cancel };
      var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      // The buttons take column 1 of a new row, the same way AddRow appends rows.
      layout.Controls.Add(buttons, 1, layout.RowCount++);
      Controls.Add(layout);
      AcceptButton = ok;
      CancelButton = cancel;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;

      m_Text.Text = item.ButtonTextString;
      Fill(item.LeftMacro, m_LeftToolTip, m_LeftScript);
      Fill(item.RightMacro, m_RightToolTip, m_RightScript);
    }

    static void AddRow(TableLayoutPanel layout, string label, Control control)
    {
      control.Dock = DockStyle.Fill;
      layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
      // RowCount is read for the label and post-incremented for the control, so both share one row
      // and each call appends exactly one: the first call uses row 0, the fifth row 4, and the
      // buttons land in row 5.
      layout.Controls.Add(control, 1, layout.RowCount++);
    }

    static void Fill(Macro macro, TextBox toolTip, TextBox script)
    {
      // A side without a macro shows empty boxes; Store leaves such a side alone unless a script
      // gets typed.
      toolTip.Text = null == macro ? string.Empty : macro.ToolTipString;
      script.Text = null == macro ? string.Empty : macro.Script;
    }

    /// <summary>Shows the editor for the button; OK stores the edits. Returns how the editor was closed.</summary>
    public static DialogResult Edit(IWin32Window owner, ToolBarItem item)
    {
      // Apply needs ParentItem to replace the item and File to hold a new macro, so without them
      // the editor is not shown and Cancel is returned.
      if (null == item || null == item.File || null == item.ParentItem)
        return DialogResult.Cancel;
      using (var form = new ButtonEditor(item))
      {
        DialogResult rc = form.ShowDialog(owner);
        if (DialogResult.OK == rc)
          form.Apply(item);
        return rc;
      }
    }

    void Apply(ToolBarItem item)
    {
      // The edits go into a clone, and ModifyItem swaps it in under the original id; the
      // original's macros and ids are still read while the clone is built.
      ToolBarItem edited = item.Clone();
      edited.LeftMacroID = Store(item, item.LeftMacro, item.LeftMacroID, m_LeftToolTip.Text, m_LeftScript.Text, m_Text.Text);
      // Passing null text leaves the right macro's button text untouched and makes a new right
      // macro take its name from the item's text.
      edited.RightMacroID = Store(item, item.RightMacro, item.RightMacroID, m_RightToolTip.Text, m_RightScript.Text, null);
      item.ParentItem.ModifyItem(item.ID, edited);
    }

    /// <summary>Writes tooltip, script (and text) into the macro; makes one when there is none and a script is given.</summary>
    static Guid Store(ToolBarItem item, Macro macro, Guid id, string toolTip, string script, string text)
    {
      // Nothing to store: the id comes back as it was.
      if (null == macro && string.IsNullOrEmpty(script))
        return id;
      // An existing macro is changed inside its own file's collection; only a new macro goes into
      // the button's file.
      MacroCollection macros = null == macro ? item.File.Macros : macro.File.Macros;
      Macro edited = null == macro ? new Macro() : macro.Clone();
      if (null == macro)
      {
        edited.CreateID();
        // The new macro's name comes from NewItemName, based on the text typed, or on the item's
        // text when the text is null or empty.
        edited.TextString = macros.NewItemName(string.IsNullOrEmpty(text) ? item.TextString : text);
      }
      edited.ToolTipString = toolTip;
      edited.Script = script;
      // Null text (the right side) keeps whatever button text the macro had.
      if (null != text)
        edited.ButtonTextString = text;
      if (null == macro)
        macros.AddItem(edited);
      else
        macros.ModifyItem(macro.ID, edited);
      // This id becomes the clone's macro id for this side in Apply.
      return edited.ID;
    }
  }
}
