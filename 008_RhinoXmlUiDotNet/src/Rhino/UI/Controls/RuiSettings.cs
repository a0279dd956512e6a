using System;
using System.Drawing;
using System.Xml;
using Rhino.UI.XML;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// The toolbar settings: language of texts, bitmap sizes of buttons and tabs, button borders, timing of cascades and
  /// tooltips, dragging, tab display, and the saved sidebar content.
  /// </summary>
  internal static class RuiSettings
  {
    /// <summary>How a toolbar button shows: its bitmap, its text, or both.</summary>
    public enum ItemDisplayStyle
    {
      Bitmap = 0,
      Text = 1,
      BitmapAndText = 2
    }

    static readonly string[] g_style_names = { "bitmap", "text", "bitmap_and_text" };

    /// <summary>Reads a display style attribute; a missing or unknown value leaves the style as it was.</summary>
    public static bool ItemDisplayStyleFromNodeAttribute(XmlNode node, string sAttribute, ref ItemDisplayStyle style)
    {
      string s = null;
      if (!StringParse.GetNodeAttributeString(node, sAttribute, ref s))
        return false;
      int i = Array.FindIndex(g_style_names, name => string.Compare(name, s, StringComparison.OrdinalIgnoreCase) == 0);
      if (i < 0)
        return false;
      style = (ItemDisplayStyle)i;
      return true;
    }

    public static void WriteNodeAttributeItemDisplayStyleAttribute(XmlWriter writer, string sAttribute, ItemDisplayStyle style)
    {
      writer.WriteAttributeString(sAttribute, g_style_names[(int)style]);
    }

    /// <summary>The language texts are shown in: the host's.</summary>
    public static int LanguageIdentifier
    {
      get { return Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier; }
    }

    public static BitmapCollections.BitmapCollectionID ToolBarBitmap { get; set; } = BitmapCollections.BitmapCollectionID.Normal;
    public static BitmapCollections.BitmapCollectionID TabBitmap { get; set; } = BitmapCollections.BitmapCollectionID.Small;
    public static Size ToolBarBitmapSize { get { return BitmapCollections.BitmapSize(ToolBarBitmap); } }
    public static Size ToolBarButtonBorders { get; set; } = new Size(3, 3);
    public static Size ToolBarButtonSize { get { return ToolBarBitmapSize + ToolBarButtonBorders + ToolBarButtonBorders; } }

    /// <summary>Milliseconds before a linked toolbar cascades out.</summary>
    public static int CascadeDelay { get; set; } = 500;
    public static bool CascadeToolBarAsMenu { get; set; }
    /// <summary>Milliseconds before a tooltip shows, and how long it stays.</summary>
    public static int ToolTipDelay { get; set; } = 500;
    public static int ToolTipDuration { get; set; } = 5000;
    public static double DragOpacity { get; set; } = 0.5;
    /// <summary>Pixels the mouse moves before a drag starts.</summary>
    public static int ToolBarGroupDragTol { get; set; } = 4;

    /// <summary>The file and group the first sidebar showed, as read from the files.</summary>
    public static SidebarSaveSettings m_SideBar1;
  }
}
