using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// Drop-down list of a file's macros, sorted by name, each drawn with its small bitmap; optionally a first
  /// "None" entry for no macro.
  /// </summary>
  internal class MacroComboBox : ComboBox
  {
    /// <summary>The macros listed, or null.</summary>
    public MacroCollection Macros { get; private set; }

    /// <summary>When set, the edit box shows the macro's name without its bitmap.</summary>
    public bool SupressEditBoxBitmapDrawing { get; set; }

    public void Initialize(MacroCollection macros, bool bIncludeNone, Guid idFile, Guid idMacro)
    {
      Macros = macros;
      BeginUpdate();
      Items.Clear();
      if (bIncludeNone)
        Items.Add(Localization.LocalizeString("None", 1));
      if (null != macros)
        foreach (Macro macro in macros.GetSortedList())
          Items.Add(macro);
      EndUpdate();
      SelectMacro(idFile, idMacro);
    }

    /// <summary>The macro picked, or null when none or the "None" entry is picked.</summary>
    public Macro SelectedMacro
    {
      get { return SelectedItem as Macro; }
    }

    /// <summary>Picks the macro with this file and id; without one, the first entry that is no macro (or nothing).</summary>
    public void SelectMacro(Guid idFile, Guid idMacro)
    {
      int index = -1;
      for (int i = 0; i < Items.Count && index < 0; i++)
      {
        Macro macro = Items[i] as Macro;
        if (null != macro && macro.ID == idMacro && (null == macro.File || macro.File.ID == idFile))
          index = i;
      }
      if (index < 0)
        for (int i = 0; i < Items.Count && index < 0; i++)
          if (!(Items[i] is Macro))
            index = i;
      SelectedIndex = index;
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      e.DrawBackground();
      if (e.Index >= 0 && e.Index < Items.Count)
      {
        object item = Items[e.Index];
        bool bEditBox = (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit;
        MacroListBox.DrawMacroItem(e, item, GetItemText(item), !(bEditBox && SupressEditBoxBitmapDrawing));
      }
      e.DrawFocusRectangle();
      base.OnDrawItem(e);
    }
  }
}
