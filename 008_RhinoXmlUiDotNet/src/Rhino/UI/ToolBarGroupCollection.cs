using System;
using System.Collections.Generic;
using System.Windows.Forms;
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

    /// <summary>
    /// Adds a group showing the toolbars as tabs (the first one active), named as given or after its first toolbar,
    /// and makes its dock bar; the group's index, or -1.
    /// </summary>
    public int NewToolBarGroup(bool bFloating, bool bVisible, List<ToolBar> toolBars, string sName, bool bHideSingleTab)
    {
      int index;
      using (var newGroup = new ToolBarGroup())
      {
        newGroup.CreateID();
        newGroup.TextString = NewItemName(string.IsNullOrEmpty(sName) && null != toolBars && toolBars.Count > 0 ? toolBars[0].TextString : sName);
        newGroup.IsFloating = bFloating;
        newGroup.Visible = bVisible;
        newGroup.HideSingleTab = bHideSingleTab;
        if (null != toolBars)
        {
          foreach (ToolBar toolBar in toolBars)
          {
            using (var item = new ToolBarGroupItem())
            {
              item.CreateID();
              item.TextString = newGroup.NewItemName(toolBar.TextString);
              item.ToolBarID = toolBar.ID;
              if (newGroup.AddItem(item) >= 0 && Guid.Empty == newGroup.ActiveGroupItem)
                newGroup.ActiveGroupItem = item.ID;
            }
          }
        }
        index = AddItem(newGroup);
      }
      ToolBarGroup group = ItemFrom(index);
      if (null != group)
        group.CreateDockBar();
      return index;
    }

    /// <summary>
    /// Adds a new toolbar and a group showing it; when asked, the group's properties dialog opens first and Cancel
    /// removes both again. The group's index, or -1.
    /// </summary>
    public int NewToolBarAndGroup(IWin32Window owner, bool bFloating, bool bVisible, bool bEditProperties, bool bHideSingleTab)
    {
      ToolBar toolBar = null == File ? null : File.ToolBars.ItemFrom(File.ToolBars.CreateNewToolBar());
      if (null == toolBar)
        return -1;
      ToolBarGroup group = ItemFrom(NewToolBarGroup(bFloating, bVisible, new List<ToolBar> { toolBar }, string.Empty, bHideSingleTab));
      if (null != group && bEditProperties && DialogResult.OK != RhinoXmlUiDotNet.ToolBarGroupPropertiesForm.Edit(owner, group))
      {
        group.Visible = false;
        DeleteItem(group.ID);
        group = null;
      }
      if (null == group)
      {
        File.ToolBars.DeleteItem(toolBar.ID);
        return -1;
      }
      return IndexOf(group.ID);
    }
  }
}
