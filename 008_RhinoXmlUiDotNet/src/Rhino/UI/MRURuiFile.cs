/*
 * Keeps a most-recently-used toolbar in its own RUI file. Toolbar items picked elsewhere are
 * cloned to the front of one MRU toolbar, and the list is trimmed to MaxMRUItems. Two dictionaries
 * map each MRU toolbar item and each MRU macro back to the source file and item it came from. They
 * are read from, and written to, a ".dictionary" XML file beside the RUI file. MRUInitialize must
 * run first: it loads and prunes the file, reads the dictionaries and hooks modify events on the
 * sources. Later edits to a source item or macro are then mirrored into its MRU copy, and MRUSave
 * writes both files.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Rhino.UI;
using Rhino.UI.Generic;
using Rhino.UI.XML;
using Rhino.Runtime;
using RhinoXmlUiDotNet;

namespace Rhino.UI
{
  /// <summary>
  /// After MRUInitialize, only the toolbar with MRUToolBarID and the group with MRUGroupID remain
  /// in this file. In the default branch Clear empties everything first; in the loaded branch every
  /// other toolbar and group is deleted.
  /// </summary>
  internal sealed class MRURuiFile : RuiFile
  {
    /// <summary>
    /// Compared with a source item's File.ID to tell whether the item was picked from the MRU
    /// toolbar itself rather than from another file.
    /// </summary>
    public static readonly Guid MRUFileID = new Guid("{F0563424-62A6-4d2c-BD8B-151A6976D34B}");
    /// <summary>
    /// Origin record for a copied macro: the source file ID and the source macro ID. Equals(Macro)
    /// is an overload, not an override of object.Equals, and it returns false for a null macro or
    /// one with no File.
    /// </summary>
    private class MRUItem
    {
      public MRUItem(Guid guid_source_file, Guid guid_source_tool_bar_item)
      {
        FileID = guid_source_file;
        ItemID = guid_source_tool_bar_item;
      }
      public virtual bool Equals(Macro item)
      {
        return (null != item && null != item.File && item.File.ID == FileID && item.ID == ItemID);
      }
      public Guid FileID { get; private set; }
      public Guid ItemID { get; private set; }
    }

    /// <summary>
    /// Adds the source toolbar ID. Equals(ToolBar) compares the toolbar ID, not the item ID, so
    /// every entry copied from the same source toolbar matches that toolbar.
    /// </summary>
    private class MRUToolBarItem : MRUItem
    {
      public MRUToolBarItem(Guid guid_source_file, Guid guid_source_tool_bar, Guid guid_source_tool_bar_item)
        : base(guid_source_file, guid_source_tool_bar_item)
      {
        ToolBarID = guid_source_tool_bar;
      }
      public bool Equals(ToolBar item)
      {
        return (null != item && null != item.File && item.File.ID == FileID && item.ID == ToolBarID);
      }
      public Guid ToolBarID { get; private set; }
    }

    /// <summary>
    /// Key is the ID of the item inside the MRU toolbar; value is where that item came from.
    /// Entries are only written back to disk while the key still exists in the MRU toolbar.
    /// </summary>
    private readonly Dictionary<Guid, MRUToolBarItem> m_MruToolBarDictionary = new Dictionary<Guid, MRUToolBarItem>();
    /// <summary>
    /// Key is the ID of a macro in this file's Macros collection; value is the source macro it
    /// mirrors.
    /// </summary>
    private readonly Dictionary<Guid, MRUItem> m_MruMacroDictionary = new Dictionary<Guid, MRUItem>();
    /// <summary>
    /// Source file IDs whose Macros.ItemModified is already subscribed, so a file is hooked at most
    /// once however many of its macros are mirrored.
    /// </summary>
    private readonly List<Guid> m_MruFileEventList = new List<Guid>();

    /// <summary>
    /// Only sets the file identity and path; nothing is loaded until MRUInitialize. If the data
    /// folder is empty, the ApplicationData folder is used instead, with UI/System appended in both
    /// cases.
    /// </summary>
    public MRURuiFile()
      : base(false)
    {
      m_GuidFile = MRUFileID;
      string file_path = Rhino.ApplicationSettings.FileSettings.GetDataFolder(true);
      if (string.IsNullOrEmpty(file_path))
      {
        file_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
      }
      m_sFileName = Path.Combine(file_path, "UI", "System", "$$MRU_Tool_Bar$$.rui");
      m_sFileAlias = "$$MRU_Tool_Bar$$";
    }

    /// <summary>
    /// Deletes from the last index down so the remaining indices stay valid during each loop.
    /// Groups go first, then toolbars, macros and finally bitmaps.
    /// </summary>
    private void Clear()
    {
      while (ToolBarGroups.Count > 0)
      {
        ToolBarGroups.DeleteItem(ToolBarGroups.Count - 1);
      }
      while (ToolBars.Count > 0)
      {
        ToolBars.DeleteItem(ToolBars.Count - 1);
      }
      while (Macros.Count > 0)
      {
        Macros.DeleteItem(Macros.Count - 1);
      }
      Bitmaps.Clear();
    }
    /// <summary>
    /// Replaces the whole file content with an empty MRU toolbar and a floating, visible group that
    /// shows it in the MRU sidebar dock bar.
    /// </summary>
    private void CreateDefaultItems()
    {
      Clear();

      using (var tool_bar_mru = new ToolBar())
      {
        tool_bar_mru.m_Guid = MRUToolBarID;
        tool_bar_mru.TextString = Localization.LocalizeString("MRU Tool Bar", 314);
        ToolBars.AddItem(tool_bar_mru);
      }

      using (var group_mru = new ToolBarGroup())
      {
        group_mru.m_Guid = MRUGroupID;
        group_mru.IsFloating = true;
        group_mru.Visible = true;
        group_mru.HideSingleTab = true;
        group_mru.TextString = Localization.LocalizeString("MRU Group", 315);
        group_mru.DockBarID = RhinoXmlUiRuiManager.SidebarMRUID;

        // The group item refers to the toolbar only by MRUToolBarID and is made the group's active
        // item before it is added.
        using (var item = new ToolBarGroupItem())
        {
          item.CreateID();
          item.ToolBarID = MRUToolBarID;
          group_mru.ActiveGroupItem = item.ID;
          group_mru.AddItem(item);
        }

        ToolBarGroups.AddItem(group_mru);
      }
    }

    /// <summary>
    /// Rebuilds the in-memory MRU state from disk and wires it to the UI.
    /// </summary>
    public void MRUInitialize()
    {
      Clear();
      LoadFile(m_sFileName, false, false);

      // Pruning runs before the existence check, so a toolbar left with no items still counts as
      // present.
      RemoveBadItemsFromMru();

      // If either the toolbar or the group is missing, both are rebuilt and any loaded items are
      // discarded. The dictionaries are not read in that case, so no source links survive.
      if ((null == MRUToolBar) || (null == MRUToolBarGroup))
      {
        CreateDefaultItems();
      }
      else
      {
        // load dictionaries
        FileParser parser = new FileParser();
        // This must stay inside this branch: the toolbar-entry parser calls MRUToolBar.IndexOf
        // without a null check, and here MRUToolBar is known to be non-null.
        parser.Parse(m_sFileName + ".dictionary", MRUParseDictionary);

        // clean up
        for (int i = ToolBarGroups.Count - 1; i >= 0; i--)
        {
          if (ToolBarGroups.InternalFastItemFrom(i).ID != MRUGroupID)
          {
            ToolBarGroups.DeleteItem(i);
          }
        }
        for (int j = ToolBars.Count - 1; j >= 0; j--)
        {
          if (ToolBars.InternalFastItemFrom(j).ID != MRUToolBarID)
          {
            ToolBars.DeleteItem(j);
          }
        }
      }
      // setup events
      if (null != MRUToolBar)
      {
        // Hooked only after loading and clean-up, so those deletions in this call do not reach the
        // handlers.
        MRUToolBar.ItemDeleted += ToolBar_ItemDeleted;
      }
      Macros.ItemDeleted += Macros_ItemDeleted;

      // embed
      if (null != RhinoXmlUiRuiManager.SidebarMRU)
      {
        // Shows the group and toolbar in the sidebar when the sidebar exists. Without it, the file
        // is loaded but not displayed.
        RhinoXmlUiRuiManager.SidebarMRU.GroupControl.EmbeddedToolBarGroup = MRUToolBarGroup;
        RhinoXmlUiRuiManager.SidebarMRU.GroupControl.ToolBarControl.EmbeddedToolBar = MRUToolBar;
      }
    }

    /// <summary>
    /// Deletes items that have no resolvable macro, and every later item whose (LeftMacroID,
    /// RightMacroID) pair was already seen. For example, with items A(L1,R1), B(no macros) and
    /// C(L1,R1), B and C are deleted and A is kept.
    /// </summary>
    private void RemoveBadItemsFromMru()
    {
      if (null != MRUToolBar)
      {
        ToolBar tb = MRUToolBar;
        HashSet<Tuple<Guid, Guid>> hash = new HashSet<Tuple<Guid, Guid>>();
        // i holds the current count and is decremented along with index on each delete, so the
        // item that slides into the deleted slot is visited next.
        for (int i = tb.Count, index = 0; index < i; index++)
        {
          bool bDelete = true;
          ToolBarItem item = tb[index];
          if (null != item)
          {
            if (null != item.LeftMacro || null != item.RightMacro)
            {
              Tuple<Guid, Guid> macro = new Tuple<Guid, Guid>(item.LeftMacroID, item.RightMacroID);
              if (!hash.Contains(macro))
              {
                bDelete = false;
                hash.Add(macro);
              }
            }
          }
          if (bDelete)
          {
            tb.DeleteItem(index);
            index--;
            i--;
          }
        }
      }
    }

    public void MRUParseDictionary(XmlNode node)
    {
      // Callback for FileParser. The root element name is matched case-insensitively, and any
      // other root is ignored.
      if (0 == string.Compare("MRU_Dictionaries", node.Name, true))
      {
        NodeIterator.IterateSiblings(node.FirstChild, MRUParseDictionaryNodes);
      }
    }

    /// <summary>
    /// Sends each child list to the matching parser. An element with no children is skipped.
    /// </summary>
    private void MRUParseDictionaryNodes(XmlNode node)
    {
      XmlNode sub_node = node.FirstChild;
      if (null == sub_node)
      {
        return;
      }
      if (0 == string.Compare(node.Name, "ToolBarDictionary", true))
      {
        NodeIterator.IterateSiblings(sub_node, MRUParseToolBarDictionary);
      }
      else if (0 == string.Compare(node.Name, "MacroDictionary", true))
      {
        NodeIterator.IterateSiblings(sub_node, MRUParseMacroDictionary);
      }
    }

    /// <summary>
    /// Restores one MRU toolbar entry. It is dropped silently if any GUID attribute is missing or
    /// empty, the id is a duplicate or no longer in the MRU toolbar, or the source file or toolbar
    /// is not currently loaded. A dropped entry is gone for good after the next save.
    /// </summary>
    private void MRUParseToolBarDictionary(XmlNode node)
    {
      if (0 != string.Compare("Entry", node.Name, true))
      {
        return;
      }

      Guid guid_id = Guid.Empty, guid_file_id = Guid.Empty, guid_tool_bar_id = Guid.Empty, guid_item_id = Guid.Empty;
      if (!StringParse.GetNodeAttributeGuid(node, "id", ref guid_id) || (Guid.Empty == guid_id) || m_MruToolBarDictionary.ContainsKey(guid_id) || 0 > MRUToolBar.IndexOf(guid_id) ||
          !StringParse.GetNodeAttributeGuid(node, "file_id", ref guid_file_id) || (Guid.Empty == guid_file_id) ||
          !StringParse.GetNodeAttributeGuid(node, "tool_bar_id", ref guid_tool_bar_id) || (Guid.Empty == guid_tool_bar_id) ||
          !StringParse.GetNodeAttributeGuid(node, "item_id", ref guid_item_id) || (Guid.Empty == guid_item_id))
      {
        return;
      }

      RuiFile file = RuiEnvironment.FileCollection.File(guid_file_id);
      if (null == file)
      {
        return;
      }

      ToolBar tool_bar = file.ToolBars.ItemFrom(guid_tool_bar_id);
      if (null == tool_bar)
      {
        return;
      }

      // Runs before the Add below, so the source toolbar is subscribed only when no earlier entry
      // already came from it; this avoids a second handler for the same toolbar.
      if (null == MRUToolBarFromSourceItem(tool_bar))
      {
        tool_bar.ItemModified += MRUSrcToolBar_ItemModified;
      }

      m_MruToolBarDictionary.Add(guid_id, new MRUToolBarItem(guid_file_id, guid_tool_bar_id, guid_item_id));
    }

    /// <summary>
    /// Restores one macro mapping under the same rules. The id must exist in this file's Macros,
    /// and the source file must be loaded.
    /// </summary>
    private void MRUParseMacroDictionary(XmlNode node)
    {
      if (0 != string.Compare("Entry", node.Name, true))
      {
        return;
      }

      Guid guid_id = Guid.Empty, guid_file_id = Guid.Empty, guid_item_id = Guid.Empty;
      if (!StringParse.GetNodeAttributeGuid(node, "id", ref guid_id) || (Guid.Empty == guid_id) || m_MruMacroDictionary.ContainsKey(guid_id) || 0 > Macros.IndexOf(guid_id) ||
          !StringParse.GetNodeAttributeGuid(node, "file_id", ref guid_file_id) || (Guid.Empty == guid_file_id) ||
          !StringParse.GetNodeAttributeGuid(node, "item_id", ref guid_item_id) || (Guid.Empty == guid_item_id))
      {
        return;
      }

      RuiFile file = RuiEnvironment.FileCollection.File(guid_file_id);
      if (null == file)
      {
        return;
      }

      if (!m_MruFileEventList.Contains(guid_file_id))
      {
        file.Macros.ItemModified += MRUSrcMacros_ItemModified;
        m_MruFileEventList.Add(guid_file_id);
      }

      m_MruMacroDictionary.Add(guid_id, new MRUItem(guid_file_id, guid_item_id));
    }

    /// <summary>
    /// Fires when an item leaves the MRU toolbar, including trimming in AddMRUToolbarItem. Only
    /// tracked items have their macros deleted. When left and right share one ID, it is deleted
    /// once. Each macro deletion in turn triggers Macros_ItemDeleted.
    /// </summary>
    private void ToolBar_ItemDeleted(ToolBar sender, int index, ToolBarItem item)
    {
      if ((null != item) && m_MruToolBarDictionary.ContainsKey(item.ID))
      {
        Macro macro_left = item.LeftMacro, macro_right = item.RightMacro;
        if ((null != macro_left) || (null != macro_right))
        {
          bool bSameMacro = ((null != macro_left) && (null != macro_right) && (macro_left.ID == macro_right.ID));
          if (null != macro_left)
          {
            Macros.DeleteItem(macro_left.ID);
          }
          if (!bSameMacro && (null != macro_right))
          {
            Macros.DeleteItem(macro_right.ID);
          }
        }
        m_MruToolBarDictionary.Remove(item.ID);
      }
    }

    /// <summary>
    /// Removes the macro's bitmap from this file and forgets its origin, so the bitmap collection
    /// and the dictionary follow the macro collection.
    /// </summary>
    private void Macros_ItemDeleted(Collection<Macro> sender, int index, Macro item)
    {
      if (null != item)
      {
        if (Guid.Empty != item.BitmapID)
        {
          Bitmaps.DeleteItem(item.BitmapID);
        }
        if (m_MruMacroDictionary.ContainsKey(item.ID))
        {
          m_MruMacroDictionary.Remove(item.ID);
        }
      }
    }

    /// <summary>
    /// Linear scan that returns the first entry copied from src. It serves as the test for whether
    /// src already has a modify handler.
    /// </summary>
    private MRUToolBarItem MRUToolBarFromSourceItem(ToolBar src)
    {
      if (null != src)
      {
        foreach (var mru_tool_bar in m_MruToolBarDictionary)
        {
          if (mru_tool_bar.Value.Equals(src))
          {
            return mru_tool_bar.Value;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Matches on the source item ID alone, not on file or toolbar. item_id receives the dictionary
    /// key, which is the item's ID in the MRU toolbar, or Guid.Empty if nothing matches.
    /// </summary>
    private MRUToolBarItem MRUToolBarItemFromSourceItem(ToolBarItem tool_bar_source_item, out Guid item_id)
    {
      item_id = Guid.Empty;
      if (null != tool_bar_source_item)
      {
        foreach (var mru_tool_bar in m_MruToolBarDictionary)
        {
          if (mru_tool_bar.Value.ItemID == tool_bar_source_item.ID)
          {
            item_id = mru_tool_bar.Key;
            return mru_tool_bar.Value;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Matches on both source file and source macro ID. item_id receives this file's macro ID.
    /// </summary>
    private MRUItem MRUMacroItemFromSourceItem(Macro src, out Guid item_id)
    {
      item_id = Guid.Empty;
      if (null != src)
      {
        foreach (var mru_macro in m_MruMacroDictionary)
        {
          if (mru_macro.Value.Equals(src))
          {
            item_id = mru_macro.Key;
            return mru_macro.Value;
          }
        }
      }
      return null;
    }
    /// <summary>
    /// Three outcomes. An item already mirrored, or one picked from the MRU toolbar itself, is
    /// moved to the front. A new item from another file is imported at the front and recorded. An
    /// item from the MRU file with no dictionary entry falls through both branches and changes
    /// nothing.
    /// </summary>
    public void AddMRUToolbarItem(ToolBarItem mru_item_src)
    {
      // source item required
      if (null == mru_item_src)
      {
        return;
      }

      // mru toolbar required
      ToolBar mru_tool_bar = MRUToolBar;
      if (null == mru_tool_bar)
      {
        return;
      }

      // source item required 
      ToolBarItem first_new_item = mru_item_src.Clone();
      if ((null == first_new_item) || (null == first_new_item.File))
      {
        return;
      }

      // The MRU copy is a standalone button rather than a link to another toolbar.
      first_new_item.LinkedToolBarID = Guid.Empty;
      first_new_item.LinkStyle = ToolBarItem.kLinkStyle.Unlinked;

      // source item on window menu, no feedback-loop from updates on mru_tool_bar
      bool src_file_is_mru_file = (MRUFileID == mru_item_src.File.ID);
      Guid guid_form_mru_item = (src_file_is_mru_file) ? mru_item_src.ID : Guid.Empty;
      MRUToolBarItem found_mru_item;
      if (src_file_is_mru_file)
      {
        // Only a direct key lookup is needed here, because the source item is already an MRU item
        // and guid_form_mru_item was set to its ID above.
        m_MruToolBarDictionary.TryGetValue(mru_item_src.ID, out found_mru_item);
      }
      else
      {
        // Looks the item up by its source ID; on a match, guid_form_mru_item becomes the ID of the
        // existing MRU copy.
        found_mru_item = MRUToolBarItemFromSourceItem(first_new_item, out guid_form_mru_item);
      }

      // macro usage
      if ((null == found_mru_item) && (false == src_file_is_mru_file))
      {
        // Each row of the result holds a macro ID in column 0 and a macro library ID in column 1;
        // row 0 is used for the left macro and row 1 for the right.
        System.Guid[,] src_macros = ImportToolBarItemFromOtherFile(first_new_item);

        if ((null != src_macros) && (0 < src_macros.Length))
        {
          // The copy gets a new ID so it cannot clash with the source item's ID.
          first_new_item.CreateID();
          first_new_item.m_ImportedFromFile = first_new_item.File.ID;
          first_new_item.m_ImportedFromItem = first_new_item.ID;
          first_new_item.TextString = mru_tool_bar.NewItemName(first_new_item.TextString);
          first_new_item.LeftMacroID = src_macros[0,0];
          first_new_item.LeftMacroLibraryID = src_macros[0,1];
          if (1 < src_macros.Length)
          {
            first_new_item.RightMacroID = src_macros[1,0];
            first_new_item.RightMacroLibraryID = src_macros[1,1];
            // use previous mapped macros only if macros were overwritten,
            // macros not under toolbars are not included in ImportToolBarItemFromOtherFile and must be excluded here        
            PushMacroID( first_new_item.LeftMacroID, mru_item_src.File.ID, mru_item_src.LeftMacroID);
            PushMacroID( first_new_item.RightMacroID, mru_item_src.File.ID, mru_item_src.RightMacroID );
          }
          // add new item
          int idx = mru_tool_bar.AddItemAtIndex(first_new_item, 0);

          Guid guid_tool_bar_item = first_new_item.ID; // after AddItemAtIndex, as first_new_item belongs to mru toolbar and is disposed
          first_new_item.Dispose();

          // and all others
          if (0 <= idx)
          {
            // setup modify event
            if (null == MRUToolBarFromSourceItem(mru_item_src.ParentItem ) && null != mru_item_src.ParentItem)
            {
              mru_item_src.ParentItem.ItemModified += MRUSrcToolBar_ItemModified;
            }

            // mru toolbar -> m_MruToolBarDictionary[...]( XXX, mru_item_src.ParentItem.ID, mru_item_src.ID );
            m_MruToolBarDictionary.Add(guid_tool_bar_item, new MRUToolBarItem(mru_item_src.File.ID, (null == mru_item_src.ParentItem) ? Guid.Empty : mru_item_src.ParentItem.ID, mru_item_src.ID));

            if (!m_MruFileEventList.Contains(mru_item_src.File.ID))
            {
              mru_item_src.File.Macros.ItemModified += MRUSrcMacros_ItemModified;
              m_MruFileEventList.Add(mru_item_src.File.ID);
            }

            // delete excess items
            while (mru_tool_bar.Count > MaxMRUItems)
            {
              mru_tool_bar.DeleteItem(mru_tool_bar.Count - 1);
            }
          }
        }
      }
      else if (found_mru_item != null)
      {
        // given item exists in mru toolbar, so set first position
        int index = mru_tool_bar.IndexOf(guid_form_mru_item);
        if (0 < index)
        {
          mru_tool_bar.MoveItemToIndex(index, 0);
        }
      }
    }

    /// <summary>
    /// The dictionary is written only after the RUI file saves successfully. Any existing
    /// dictionary is first copied to "_bak". A failed backup is reported and the write still goes
    /// ahead; any other exception is reported and not rethrown.
    /// </summary>
    internal void MRUSave()
    {
      try
      {
        if (!Directory.Exists(FileFolder))
        {
          Directory.CreateDirectory(FileFolder);
        }

        if (SaveFile(true))
        {
          string save_name = m_sFileName + ".dictionary";
          if (File.Exists(save_name))
          {
            try
            {
              File.Copy(save_name, save_name + "_bak", true);
            }
            catch (Exception ex)
            {
              HostUtils.ExceptionReport(ex);
            }
          }

          var writer = new XML.FileWriter();
          // WriteNew calls MRUWriteEvent to produce the content.
          writer.WriteNew(m_sFileName + ".dictionary", System.Text.Encoding.UTF8, MRUWriteEvent);
        }
      }
      catch (Exception ex)
      {
        HostUtils.ExceptionReport(ex);
      }
    }

    /// <summary>
    /// Besides writing, this deletes macros that no toolbar item in this file refers to. Those
    /// deletions fire Macros_ItemDeleted, which removes their bitmaps and mappings before the macro
    /// dictionary is written.
    /// </summary>
    private void MRUWriteEvent(XmlWriter writer)
    {
      writer.WriteStartElement("MRU_Dictionaries");
      writer.WriteAttributeString("major_ver", "1");
      writer.WriteAttributeString("minor_ver", "0");

      writer.WriteStartElement("ToolBarDictionary");
      // Entries whose MRU item no longer exists are skipped, which drops them from disk.
      foreach (var entry in m_MruToolBarDictionary)
      {
        if (MRUToolBar.IndexOf(entry.Key) >= 0)
        {
          writer.WriteStartElement("Entry");
          writer.WriteAttributeString("id", entry.Key.ToString());
          writer.WriteAttributeString("file_id", entry.Value.FileID.ToString());
          writer.WriteAttributeString("tool_bar_id", entry.Value.ToolBarID.ToString());
          writer.WriteAttributeString("item_id", entry.Value.ItemID.ToString());
          writer.WriteEndElement();
        }
      }
      writer.WriteEndElement(); // ToolBarDictionary

      // are there unused old macros? they were deleted at tb_items_deleted, but not during modify items
      List<Guid> current_macros = new List<Guid>();
      // Collects every macro ID used on either side of any toolbar item, without duplicates.
      for (int i = 0; i < ToolBars.Count; i++)
      {
        ToolBar tb = ToolBars.InternalFastItemFrom(i);
        for (int j = 0; j < tb.Count; j++)
        {
          ToolBarItem tb_item = tb.ItemFrom(j);
          if (Guid.Empty != tb_item.LeftMacroID && !current_macros.Contains(tb_item.LeftMacroID))
          {
            current_macros.Add(tb_item.LeftMacroID);
          }
          if (Guid.Empty != tb_item.RightMacroID && !current_macros.Contains(tb_item.RightMacroID))
          {
            current_macros.Add(tb_item.RightMacroID);
          }
        }
      }
      // Walks backwards so deletions do not shift the macros still to be checked.
      for (int i = Macros.Count - 1; i >= 0; i--)
      {
        if (!current_macros.Contains(Macros.InternalFastItemFrom(i).ID))
        {
          Macros.DeleteItem(Macros.InternalFastItemFrom(i).ID);
        }
      }

      writer.WriteStartElement("MacroDictionary");
      foreach (var entry in m_MruMacroDictionary)
      {
        // Guards against mappings whose macro is no longer in Macros, even after the purge above.
        if (Macros.IndexOf(entry.Key) >= 0)
        {
          writer.WriteStartElement("Entry");
          writer.WriteAttributeString("id", entry.Key.ToString());
          writer.WriteAttributeString("file_id", entry.Value.FileID.ToString());
          writer.WriteAttributeString("item_id", entry.Value.ItemID.ToString());
          writer.WriteEndElement();
        }
      }
      writer.WriteEndElement(); // MacroDictionary
      writer.WriteEndElement(); // MRU_Dictionaries
    }

    /// <summary>
    /// The first mapping for a macro key wins, and an empty source ID is never recorded.
    /// </summary>
    private void PushMacroID(Guid macro, Guid file, Guid id)
    {
      if ((Guid.Empty != id) && !m_MruMacroDictionary.ContainsKey(macro))
      {
        m_MruMacroDictionary.Add(macro, new MRUItem(file, id));
      }
    }

    /// <summary>
    /// A source toolbar item changed. Its MRU copy is found by source item ID, cloned, and given
    /// the new button type, text and display style. For each side whose macro object changed, the
    /// MRU copy of that macro is reused or created. The MRU item is then replaced by ID.
    /// </summary>
    private void MRUSrcToolBar_ItemModified(ToolBar sender, ToolBarItem old_item, ToolBarItem new_item)
    {
      Guid guid_item_id;
      var mru_tool_bar_item = MRUToolBarItemFromSourceItem(new_item, out guid_item_id);
      if (null != mru_tool_bar_item)
      {
        ToolBar mru_tool_bar = MRUToolBar;

        if (null != mru_tool_bar)
        {
          ToolBarItem old_mru_item = mru_tool_bar.ItemFrom(guid_item_id);
          if (null != old_mru_item)
          {
            ToolBarItem updated_item = old_mru_item.Clone();
            if (null != updated_item)
            {
              updated_item.ButtonType = new_item.ButtonType;

              // Text is copied only when the clone already holds a ButtonText object to copy into.
              if (updated_item.ButtonText != null)
              {
                updated_item.ButtonText.CopyFrom(new_item.ButtonText);
              }

              updated_item.DisplayStyle = new_item.DisplayStyle;
              updated_item.DisplayStyleFromParent = new_item.DisplayStyleFromParent;

              // check for updated macros
              for (int j = 0; j < 2; j++)
              {
                Macro old_macro = (j < 1) ? old_item.LeftMacro : old_item.RightMacro;
                Macro new_macro = (j < 1) ? new_item.LeftMacro : new_item.RightMacro;

                // Compares object references, so an unchanged macro keeps its existing MRU macro
                // ID. If the new macro is null, that side is left as Guid.Empty.
                if (!ReferenceEquals(old_macro, new_macro))
                {
                  if (j < 1)
                  {
                    updated_item.LeftMacroID = Guid.Empty;
                  }
                  else
                  {
                    updated_item.RightMacroID = Guid.Empty;
                  }

                  if (null != new_macro)
                  {
                    Guid guid_mru_macro;
                    MRUItem found_mru_macro = MRUMacroItemFromSourceItem(new_macro, out guid_mru_macro);
                    // The new source macro has no MRU copy yet, so a clone with a fresh ID is
                    // added to this file.
                    if (null == found_mru_macro)
                    {
                      Macro updated_macro = new_macro.Clone();
                      updated_macro.CreateID();
                      // update also small_image, normal_image, large_image for new_macro
                      if (Guid.Empty != new_macro.BitmapID)
                      {
                        Bitmap small_image = new_macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, new_macro.BitmapID, false);
                        Bitmap normal_image = new_macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Normal, new_macro.BitmapID, false);
                        Bitmap large_image = new_macro.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Large, new_macro.BitmapID, false);
                        // Images are copied only when all three sizes could be extracted;
                        // otherwise BitmapID stays as the clone has it.
                        if (null != small_image && null != normal_image && null != large_image)
                        {
                          updated_macro.BitmapID = Bitmaps.AddItem(small_image, normal_image, large_image);
                        }
                      }
                      Macro guid_added_mru_macro = Macros.ItemFrom(Macros.AddItem(updated_macro));
                      if (null != guid_added_mru_macro)
                      {
                        // Records the origin so a later change back to the same source macro
                        // reuses this copy instead of adding another.
                        PushMacroID(guid_added_mru_macro.ID, new_macro.File.ID, new_macro.ID);
                        if (j < 1)
                        {
                          updated_item.LeftMacroID = guid_added_mru_macro.ID;
                        }
    
                        else
                        {
                          updated_item.RightMacroID = guid_added_mru_macro.ID;
                        }
                      }
                    }
                    else if (j < 1)
                    {
                      updated_item.LeftMacroID = guid_mru_macro;
                    }
                    else
                    {
                      updated_item.RightMacroID = guid_mru_macro;
                    }
                  }
                }
              } // for

              // Replaces the MRU item in place by its MRU ID, so its position in the toolbar is
              // kept.
              mru_tool_bar.ModifyItem(guid_item_id, updated_item);

              // is MupMenuMRU visible? update there too
              if ((null != RhinoXmlUiRuiManager.SidebarMRU) && RhinoXmlUiRuiManager.SidebarMRU.IsVisible())
              {
                RhinoXmlUiRuiManager.SidebarMRU.GroupControl.ToolBarControl.Refresh();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// A macro in a mirrored source file changed. If it has an MRU copy, that copy's script and
    /// images are refreshed from the new version.
    /// </summary>
    private void MRUSrcMacros_ItemModified(Collection<Macro> sender, Macro old_item, Macro new_item)
    {
      // is src macro in MRU
      Guid guid_macro;
      var mru_macro = MRUMacroItemFromSourceItem(new_item, out guid_macro);
      if (null != mru_macro)
      {
        Macro mru_macro_item = Macros.ItemFrom(guid_macro);
        if (null != mru_macro_item)
        {
          Macro updated_macro = mru_macro_item.Clone();
          if (null != updated_macro)
          {
            // we have a source item that was modified - so assume scripts, small, normal, large must be verified
            if (string.Compare(old_item.Script, new_item.Script, false) != 0)
            {
              updated_macro.Script = new_item.Script;
            }

            // Each size is extracted and written separately into the MRU macro's existing bitmap
            // slot; any size that cannot be extracted is left as it was.
            Bitmap src_bitmap = new_item.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, new_item.BitmapID, false);
            if (null != src_bitmap)
            {
              Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Small, mru_macro_item.BitmapID, src_bitmap);
            }
            src_bitmap = new_item.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Normal, new_item.BitmapID, false);
            if (null != src_bitmap)
            {
              Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Normal, mru_macro_item.BitmapID, src_bitmap);
            }
            src_bitmap = new_item.File.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Large, new_item.BitmapID, false);
            if (null != src_bitmap)
            {
              Bitmaps.SetItemBitmap(BitmapCollections.BitmapCollectionID.Large, mru_macro_item.BitmapID, src_bitmap);
            }

            // The clone is only a carrier for the new values and is disposed once ModifyItem has
            // run.
            Macros.ModifyItem(guid_macro, updated_macro);
            updated_macro.Dispose();

            // is MupMenuMRU visible? update there too
            if ((null != RhinoXmlUiRuiManager.SidebarMRU) && RhinoXmlUiRuiManager.SidebarMRU.IsVisible())
            {
              RhinoXmlUiRuiManager.SidebarMRU.GroupControl.ToolBarControl.Refresh();
            }
          }
        }
      }
    }

    /// <summary>
    /// Both properties look their object up by fixed ID on each access and return null when it is
    /// absent.
    /// </summary>
    public ToolBar MRUToolBar { get { return ToolBars.ItemFrom(MRUToolBarID); } }
    public ToolBarGroup MRUToolBarGroup { get { return ToolBarGroups.ItemFrom(MRUGroupID); } }

    private static readonly Guid MRUGroupID = new Guid(0xF1113449, 0xDA7D, 0x4b08, 0xA3, 0xE8, 0x43, 0x6C, 0xA3, 0x9F, 0xBB, 0xB2);
    private static readonly Guid MRUToolBarID = new Guid(0xD633DD21, 0x70B6, 0x49ee, 0x98, 0x6F, 0x0D, 0xB6, 0x01, 0x10, 0xF9, 0x31);
    /// <summary>
    /// The limit is enforced only when AddMRUToolbarItem imports a new item.
    /// </summary>
    private const Int32 MaxMRUItems = 20;
  }
}
