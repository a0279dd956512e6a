using System;
using System.Xml;
using Rhino.UI.Generic;
using Rhino.UI.XML;

namespace Rhino.UI
{
  /// <summary>
  /// A tab of a toolbar group: the toolbar it shows, whether it shows as a menu instead of a tab, and the group a
  /// sidebar shows while this tab is active.
  /// </summary>
  internal sealed class ToolBarGroupItem : SubItem<ToolBarGroupItem, ToolBarGroup>
  {
    Guid m_ToolBarID = Guid.Empty;
    Guid m_SidebarGuid = Guid.Empty;
    bool m_bDisplayAsMenu;

    public ToolBarGroupItem()
    {
    }

    public ToolBarGroupItem(ToolBarGroupItem src) : base(src)
    {
      CopyFrom(src);
    }

    public override ToolBarGroupItem Clone()
    {
      return new ToolBarGroupItem(this);
    }

    public override void CopyFrom(ToolBarGroupItem src)
    {
      BaseCopyFrom(src);
      m_ToolBarID = src.m_ToolBarID;
      m_SidebarGuid = src.m_SidebarGuid;
      m_bDisplayAsMenu = src.m_bDisplayAsMenu;
    }

    public override string RuiTag { get { return "tool_bar_group_item"; } }

    public Guid ToolBarID
    {
      get { return m_ToolBarID; }
      set
      {
        if (value != m_ToolBarID)
          IsModified = true;
        m_ToolBarID = value;
      }
    }

    /// <summary>The toolbar of this tab, from the tab's own file; null when it is not there.</summary>
    public ToolBar ToolBar()
    {
      return null == File ? null : File.ToolBars.ItemFrom(m_ToolBarID);
    }

    public bool DisplayAsMenu
    {
      get { return m_bDisplayAsMenu; }
      set
      {
        if (value != m_bDisplayAsMenu)
          IsModified = true;
        m_bDisplayAsMenu = value;
      }
    }

    public Guid SidebarGuid
    {
      get { return m_SidebarGuid; }
      set
      {
        if (value != m_SidebarGuid)
          IsModified = true;
        m_SidebarGuid = value;
      }
    }

    /// <summary>The caption of the tab: its toolbar's name, or the tab's own name when the toolbar is missing.</summary>
    public string DisplayString
    {
      get
      {
        ToolBar tb = ToolBar();
        return null == tb ? TextString : tb.TextString;
      }
    }

    public override Guid BitmapID
    {
      get
      {
        ToolBar tb = ToolBar();
        return null == tb ? Guid.Empty : tb.BitmapID;
      }
    }

    /// <summary>
    /// Gives the buttons of this tab's toolbar that follow their toolbar's display style that style; this tidying
    /// does not count as a change.
    /// </summary>
    public void SynchToolBarItemDisplayStyle()
    {
      ToolBar tb = ToolBar();
      if (null == tb)
        return;
      foreach (ToolBarItem item in tb)
      {
        if (!item.DisplayStyleFromParent)
          continue;
        bool bModified = item.IsModified;
        item.DisplayStyle = tb.ToolBarItemItemDisplayStyle;
        item.IsModified = bModified;
      }
    }

    internal override bool Parse(XmlNode node)
    {
      bool rc = base.Parse(node);
      if (rc)
      {
        StringParse.GetNodeAttributeBool(node, "display_as_menu", ref m_bDisplayAsMenu);
        StringParse.GetNodeAttributeGuid(node, "sidebar_group", ref m_SidebarGuid);
      }
      return rc;
    }

    internal override void ParseChildNodes(XmlNode node)
    {
      base.ParseChildNodes(node);
      if (string.Compare(node.Name, "tool_bar_id", StringComparison.OrdinalIgnoreCase) == 0)
        StringParse.GetNodeGuid(node, ref m_ToolBarID);
    }

    internal override void WriteItemAttributes(XmlWriter writer)
    {
      base.WriteItemAttributes(writer);
      if (m_bDisplayAsMenu)
        writer.WriteAttributeString("display_as_menu", m_bDisplayAsMenu.ToString());
      if (Guid.Empty != m_SidebarGuid)
        writer.WriteAttributeString("sidebar_group", m_SidebarGuid.ToString());
    }

    internal override void WriteItem(XmlWriter writer)
    {
      writer.WriteElementString("tool_bar_id", m_ToolBarID.ToString());
    }
  }
}
