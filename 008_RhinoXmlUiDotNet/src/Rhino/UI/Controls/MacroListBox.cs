using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rhino.UI.Controls
{
  /// <summary>List of a file's macros, each drawn with its small bitmap.</summary>
  internal class MacroListBox : ListBox
  {
    /// <summary>The macros listed, or null.</summary>
    public MacroCollection Macros { get; private set; }

    /// <summary>Lists the macros and picks the one with this file and id.</summary>
    public void Initialize(MacroCollection macros, Guid idFile, Guid idMacro)
    {
      Macros = macros;
      BeginUpdate();
      Items.Clear();
      if (null != macros)
        foreach (Macro macro in macros.GetSortedList())
          Items.Add(macro);
      EndUpdate();
      SelectedIndex = -1;
      for (int i = 0; i < Items.Count; i++)
      {
        Macro macro = (Macro)Items[i];
        if (macro.ID == idMacro && (null == macro.File || macro.File.ID == idFile))
          SelectedIndex = i;
      }
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      e.DrawBackground();
      if (e.Index >= 0 && e.Index < Items.Count)
        DrawMacroItem(e, Items[e.Index], GetItemText(Items[e.Index]), true);
      e.DrawFocusRectangle();
      base.OnDrawItem(e);
    }

    /// <summary>Draws a list entry: the macro's small bitmap (when asked and it has one), then its text.</summary>
    internal static void DrawMacroItem(DrawItemEventArgs e, object item, string text, bool bDrawBitmap)
    {
      Rectangle r = e.Bounds;
      Macro macro = item as Macro;
      Size size = BitmapCollection.SmallBitmapSize;
      if (bDrawBitmap && null != macro && null != macro.File && macro.File.Bitmaps.Exists(BitmapCollections.BitmapCollectionID.Small, macro.BitmapID))
        macro.File.Bitmaps.DrawItem(BitmapCollections.BitmapCollectionID.Small, e.Graphics, new Rectangle(r.Left + 1, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height), macro.BitmapID);
      if (bDrawBitmap)
        r = Rectangle.FromLTRB(r.Left + size.Width + 4, r.Top, r.Right, r.Bottom);
      TextRenderer.DrawText(e.Graphics, text, e.Font, r, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
  }
}
