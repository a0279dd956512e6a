/*
 * Holds one macro entry of a RUI file: a script string, four locale text sets (help text, tooltip,
 * button text and menu text) and a bitmap id, on top of the generic item base. Parse reads the
 * bitmap_id attribute once the base parse succeeds. ParseChildNodes picks up the tooltip,
 * help_text, script, button_text and menu_text children by name. WriteItemAttributes and WriteItem
 * write the same names back and leave out empty values. The string properties read and write the
 * current language of each set, and CopyFrom copies every set without ever taking the source's
 * LocaleTextSet object.
 */
using System;
using System.Xml;
namespace Rhino.UI {
  internal sealed class Macro : Rhino.UI.Generic.Item<Macro>
  {
    // none of these entries will be localized
    private string m_Macro = null;

    /// <summary>
    /// Each text set starts non-null, but CopyFrom sets it to null when copying from a macro whose
    /// set is null, so every accessor below checks for null first.
    /// </summary>
    private LocaleTextSet m_HelpText = new LocaleTextSet();
    private LocaleTextSet m_ToolTip = new LocaleTextSet();
    private LocaleTextSet m_ButtonText = new LocaleTextSet();
    private LocaleTextSet m_MenuText = new LocaleTextSet();

    /// <summary>
    /// Guid.Empty means no bitmap, and WriteItemAttributes then omits the bitmap_id attribute.
    /// </summary>
    private Guid m_BitmapID = Guid.Empty;

    internal enum EditMode
    {
      normal_item,
      modify_item,
      new_item,
      delete_item,
      delete_new_item,
    };

    public EditMode m_EditMode = EditMode.normal_item; // none of these entries will be localized

    //Constructor
    public Macro()
    {
    }

    /// <summary>
    /// Copy constructor used by Clone: the base copies the shared item state, then CopyFrom copies
    /// the macro-specific fields.
    /// </summary>
    internal Macro(Macro src)
      : base(src)
    {
      CopyFrom(src);
    }

    public override string ToString()
    {
      // Qualifies the base text with the owning file's alias: for example, alias A and base text B
      // give "A.B". The plain text is returned when no library collection is loaded, the Rhino
      // library id is empty, the macro lives in the Rhino library file itself, or it has no file.
      string s = base.ToString();
      if (!Rhino.UI.RuiEnvironment.LibraryFileCollectionIsLoaded || Guid.Empty == Rhino.UI.RuiLibraryFileCollection.RhinoLibraryID)
        return s;

      if (File != null && File.IsLibraryFile && File.ID == Rhino.UI.RuiLibraryFileCollection.RhinoLibraryID)
        return s;

      if (File == null)
        return s;

      return File.FileAlias + "." + s;
    }

    public override Macro Clone()
    {
      return new Macro(this);
    }

    public override void CopyFrom(Macro src)
    {
      BaseCopyFrom(src);

      m_Macro = src.m_Macro;

      // Each text set follows the source: a null source gives null, an existing set is overwritten
      // in place, and a missing one is created as a copy of the source's set.
      if (src.m_HelpText == null)
        m_HelpText = null;
      else
      {
        if (m_HelpText == null)
          m_HelpText = new LocaleTextSet(src.m_HelpText);
        else
          m_HelpText.CopyFrom(src.m_HelpText);
      }

      if (src.m_ToolTip == null)
        m_ToolTip = null;
      else
      {
        if (m_ToolTip == null)
          m_ToolTip = new LocaleTextSet(src.m_ToolTip);
        else
          m_ToolTip.CopyFrom(src.m_ToolTip);
      }

      if (src.m_ButtonText == null)
        m_ButtonText = null;
      else
      {
        if (m_ButtonText == null)
          m_ButtonText = new LocaleTextSet(src.m_ButtonText);
        else
          m_ButtonText.CopyFrom(src.m_ButtonText);
      }

      if (src.m_MenuText == null)
        m_MenuText = null;
      else
      {
        if (m_MenuText == null)
          m_MenuText = new LocaleTextSet(src.m_MenuText);
        else
          m_MenuText.CopyFrom(src.m_MenuText);
      }
      m_BitmapID = src.m_BitmapID;
    }

    public bool MacrosAreEqual(Macro other, bool bCompareBitmapIDs)
    {
      // Compares the script and all five text strings with culture-invariant, case-sensitive
      // comparison, and a null other gives false. Bitmap ids count only when bCompareBitmapIDs is
      // true, so two macros that differ only in icon match when it is false.
      return (other != null &&
        String.Compare(other.Script, Script, StringComparison.InvariantCulture) == 0 &&
        String.Compare(other.TextString, TextString, StringComparison.InvariantCulture) == 0 &&
        String.Compare(other.HelpTextString, HelpTextString, StringComparison.InvariantCulture) == 0 &&
        String.Compare(other.ToolTipString, ToolTipString, StringComparison.InvariantCulture) == 0 &&
        String.Compare(other.MenuTextString, MenuTextString, StringComparison.InvariantCulture) == 0 &&
        String.Compare(other.ButtonTextString, ButtonTextString, StringComparison.InvariantCulture) == 0 &&
        (!bCompareBitmapIDs || other.BitmapID == BitmapID));
    }

    ///////////////////////////////////////////////////////////////////////
    #region RUI helpers
    public override string RuiTag
    {
      // Same tag as MacroCollection.RuiItemTag.
      get { return "macro_item"; }
    }
    #endregion

    #region properties
    public LocaleTextSet HelpText //  localized
    {
      get { return m_HelpText; }
    }
    public string HelpTextString //  localized
    {
      get
      {
        // Returns an empty string rather than null when the set is missing.
        if (m_HelpText != null)
          return m_HelpText.Text;
        return string.Empty;
      }
      set
      {
        // Creates the set on demand, then stores the value under the current
        // RuiSettings.LanguageIdentifier; the other string setters below follow the same pattern.
        if (m_HelpText == null)
          m_HelpText = new LocaleTextSet();
        if (m_HelpText != null)
          m_HelpText.SetLocaleText (Rhino.UI.Controls.RuiSettings.LanguageIdentifier, value);
      }
    }

    public LocaleTextSet ToolTip //  localized
    {
      get { return m_ToolTip; }
    }
    public string ToolTipString //  localized
    {
      get
      {
        if (m_ToolTip != null)
          return m_ToolTip.Text;
        return string.Empty;
      }
      set
      {
        if (m_ToolTip == null)
          m_ToolTip = new LocaleTextSet();
        if (m_ToolTip != null)
          m_ToolTip.SetLocaleText(Rhino.UI.Controls.RuiSettings.LanguageIdentifier, value);
      }
    }

    public LocaleTextSet ButtonText //  localized
    {
      get { return m_ButtonText; }
    }
    public string ButtonTextString //  localized
    {
      get
      {
        if (m_ButtonText != null)
          return m_ButtonText.Text;
        return string.Empty;
      }
      set
      {
        if (m_ButtonText == null)
          m_ButtonText = new LocaleTextSet();
        if (m_ButtonText != null)
          m_ButtonText.SetLocaleText(Rhino.UI.Controls.RuiSettings.LanguageIdentifier, value);
      }
    }

    public LocaleTextSet MenuText //  localized
    {
      get { return m_MenuText; }
    }
    public string MenuTextString //  localized
    {
      get
      {
        if (m_MenuText != null)
          return m_MenuText.Text;
        return string.Empty;
      }
      set
      {
        if (m_MenuText == null)
          m_MenuText = new LocaleTextSet();
        if (m_MenuText != null)
          m_MenuText.SetLocaleText(Rhino.UI.Controls.RuiSettings.LanguageIdentifier, value);
      }
    }

    public override Guid BitmapID
    {
      get { return m_BitmapID; }
      set { m_BitmapID = value; }
    }

    public string Script
    {
      get { return m_Macro; }
      set { m_Macro = value; }
    }
    #endregion properties

    #region RUI IO
    internal override bool Parse(XmlNode node)
    {
      bool rc = base.Parse (node);
      if (rc)
      {
        // Only read after the base parse succeeds; the field is passed by ref, so its current
        // value is what the helper starts from.
        Rhino.UI.XML.StringParse.GetNodeAttributeGuid(node, @"bitmap_id", ref m_BitmapID);
      }
      return rc;
    }

    internal override void ParseChildNodes(XmlNode node)
    {
      base.ParseChildNodes(node);

      // Handles one child node: the base sees it first, then a name matched ignoring case routes
      // it into the matching field, and unknown names are ignored.
      if (!string.IsNullOrEmpty (node.Name))
      {
        if (string.Compare(@"tooltip", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          if (m_ToolTip == null)
            m_ToolTip = new LocaleTextSet();
          if (m_ToolTip != null)
            m_ToolTip.Parse(node);
        }
        else if (string.Compare(@"help_text", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          if (m_HelpText == null)
            m_HelpText = new LocaleTextSet();
          if (m_HelpText != null)
            m_HelpText.Parse(node);
        }
        else if (string.Compare(@"script", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          // The script is taken as the node's raw inner text, with no locale handling.
          m_Macro = node.InnerText;
        }
        else if (string.Compare(@"button_text", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          if (m_ButtonText == null)
            m_ButtonText = new LocaleTextSet();
          if (m_ButtonText != null)
            m_ButtonText.Parse(node);
        }
        else if (string.Compare(@"menu_text", node.Name, StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          if (m_MenuText == null)
            m_MenuText = new LocaleTextSet();
          if (m_MenuText != null)
            m_MenuText.Parse(node);
        }
      }
    }

    internal override void WriteItem(XmlWriter writer)
    {
       // localized items
      if (ToolTip != null && ToolTip.HasLocaleText ())
        ToolTip.Write (writer, @"tooltip");
      // Text sets are written only when they hold locale text, and the script only when non-empty,
      // so an empty macro writes no child elements. The element names match those ParseChildNodes
      // reads.
      if (HelpText != null && HelpText.HasLocaleText ())
        m_HelpText.Write(writer, @"help_text");
      if (ButtonText != null && ButtonText.HasLocaleText ())
        m_ButtonText.Write(writer, @"button_text");
      if (MenuText != null && MenuText.HasLocaleText ())
        m_MenuText.Write(writer, @"menu_text");

      if (!string.IsNullOrEmpty (Script))
        writer.WriteElementString(@"script", Script);
    }

    internal override void WriteItemAttributes(XmlWriter writer)
    {
      base.WriteItemAttributes(writer);

      // Written as the Guid's default string form, which Parse reads back through
      // GetNodeAttributeGuid.
      if (Guid.Empty != BitmapID)
        writer.WriteAttributeString(@"bitmap_id", BitmapID.ToString ());
    }
    #endregion RUI IO
  }
}
