using System;
using Rhino.UI.Generic;

namespace Rhino.UI
{
  /// <summary>The toolbar groups of a file: the dock bars that show its toolbars as tabs.</summary>
  internal sealed class ToolBarGroupCollection : Collection<ToolBarGroup>
  {
    internal ToolBarGroupCollection(RuiFile file) : base(file)
    {
    }

    public override string DefaultNewNamePrefix
    {
      get { return Localization.LocalizeString("Toolbar group", 212); }
    }

    public override string RuiTag { get { return "tool_bar_groups"; } }
    public override string RuiItemTag { get { return "tool_bar_group"; } }

    public override bool ModifyItem(Guid guidItemToModify, ToolBarGroup itemToModify)
    {
      return ModifyItemKeepingID(guidItemToModify, itemToModify);
    }

    /// <summary>The group that shows only this toolbar (its tear-off), or null when there is none.</summary>
    public ToolBarGroup TearOffToolBarExists(Guid toolBarId)
    {
      foreach (ToolBarGroup group in this)
      {
        if (1 == group.Count && group.ItemFrom(0).ToolBarID == toolBarId)
          return group;
      }
      return null;
    }

    /// <summary>
    /// The toolbar's tear-off group; when there is none, a hidden floating group named after the toolbar is made
    /// with its dock bar. Null when the toolbar is not in this file.
    /// </summary>
    public ToolBarGroup TearOffToolBar(Guid toolBarId)
    {
      ToolBarGroup group = TearOffToolBarExists(toolBarId);
      if (null != group)
        return group;
      ToolBar toolBar = null == File ? null : File.ToolBars.ItemFrom(toolBarId);
      if (null == toolBar)
        return null;
      using (var newGroup = new ToolBarGroup())
      {
        newGroup.CreateID();
        newGroup.TextString = NewItemName(toolBar.TextString);
        newGroup.IsFloating = true;
        newGroup.Visible = false;
        using (var item = new ToolBarGroupItem())
        {
          item.CreateID();
          item.TextString = toolBar.TextString;
          item.ToolBarID = toolBarId;
          newGroup.ActiveGroupItem = item.ID;
          newGroup.AddItem(item);
        }
        group = ItemFrom(AddItem(newGroup));
      }
      if (null != group)
        group.CreateDockBar();
      return group;
    }
  }
}
