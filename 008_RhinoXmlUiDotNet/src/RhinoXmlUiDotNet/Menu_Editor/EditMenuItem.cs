/*
 * Wraps one MRuiCreateMenu entry for the menu editor, or an "add" placeholder when that entry is
 * null. The constructor decides where the entry comes from: Rhino itself, any RUI file, or the RUI
 * file being edited. When it comes from an RUI file, the constructor refreshes the entry's flags
 * and macro ids from that file's menu item. Drawing properties (text, brush, pen, bitmap,
 * drop-down arrow) follow that origin. Setters flag the item as modified and pass the flag up to
 * the owning SubMenuEditorUserControl. NewCopyOf duplicates an item, and NewRhinoUiMenuItem turns
 * it into a Rhino.UI.MenuItem, recursing into SubMenu for sub-menus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Rhino.UI.Controls.Internal;
using MIROZO.UI; 

namespace RhinoXmlUiDotNet.Menu_Editor
{
    internal class EditMenuItem : IDisposable
    {
        /// <summary>
        /// Id of the RUI file under edit, exposed as RuiFileID; an empty value never counts as a
        /// match in the constructor's edit-file test.
        /// </summary>
        Guid m_idEditFile = System.Guid.Empty;
        /// <summary>
        /// Macro library and macro ids are read from the RUI file item in the constructor and
        /// afterwards change only through the Macro, MacroLibraryID and MacroID setters.
        /// </summary>
        Guid m_idMacroLibrary = System.Guid.Empty;
        Guid m_idMacro = System.Guid.Empty;
        public Rectangle Rect;
        /// <summary>
        /// Needed by NewRhinoUiMenuItem whenever IsSubMenu is true; Dispose clears it.
        /// </summary>
        public SubMenuEditorUserControl SubMenu;

        static List<Guid> m_AllowedPlugInList;

        public static List<Guid> AllowedPlugInList
        {
            get
            {
                // Built on first access and then reused, so every caller shares one list and any
                // addition changes later IncludeInBrowser results.
                if (null == m_AllowedPlugInList)
                {
                    m_AllowedPlugInList = new List<Guid>(10);
                    m_AllowedPlugInList.Add(new Guid("1c7a3523-9a8f-4cec-a8e0-310f580536a7"));
                    m_AllowedPlugInList.Add(new Guid("16592d58-4a2f-401d-bf5e-3b87741c1b1b"));
                    m_AllowedPlugInList.Add(new Guid("3789F0C3-04B5-426C-86B8-083524504A7E"));
                }
                return m_AllowedPlugInList;
            }
        }

        /// <summary>
        /// MRuiCreateMenu doesn't exactly map to MenuItem 
        /// For example menu items for sub-menus don't have their own ids and plugin ids. 
        /// that's the reason for this not so intuitive test 
        /// </summary>
        public static bool IncludeInBrowser(MRuiCreateMenu rcm, Guid file_id)
        {
            // Null is excluded; a type below -1 is always included; type 0 only when its file id
            // is in AllowedPlugInList; type 6 only when its file id is empty or equals file_id;
            // -1, 1 to 5 and any type above 6 are excluded. Example: type 6 with another file's id
            // gives false.
            return (null != rcm
                &&  (   rcm.m_iCustomMenuType < -1
                    ||  (   0 == rcm.m_iCustomMenuType
                        &&  AllowedPlugInList.Contains(rcm.m_idFile))
                    ||  (   6 == rcm.m_iCustomMenuType
                        &&  (   Guid.Empty == rcm.m_idFile 
                            ||  rcm.m_idFile == file_id))));        
        }

        /// <summary>
        /// A fresh id per instance, copies included, since the field initializer also runs for the
        /// private constructor; NewRhinoUiMenuItem falls back to it.
        /// </summary>
        readonly Guid m_ID = System.Guid.NewGuid();

        EditMenuItem m_Parent;
        System.Windows.Forms.Control m_Owner;
        bool m_bIsRhinoItem;
        bool m_bFromEditRuiFile;
        bool m_bFromRuiFile;
        /// <summary>
        /// Readonly and set only by the public constructor, so items made by NewCopyOf report
        /// IsNewMenuItem as false.
        /// </summary>
        readonly bool m_bNewMenuItem;
        bool m_bDemandLoadUpdatePlugIn;
        MRuiCreateMenu m_RuiCreateMenu;
        bool m_bModified = false;
        Rhino.UI.MenuItem.kItemType m_ItemType;

        public EditMenuItem(EditMenuItem parent, System.Windows.Forms.Control owner, Guid idEditFile,
            MRuiCreateMenu rcm, bool bNewMenuItem)
        {
            m_Parent = parent;
            m_Owner = owner;
            m_idEditFile = idEditFile;
            m_bNewMenuItem = bNewMenuItem;
            // Any non-null entry whose type is not 6 counts as a Rhino item, including types that
            // IncludeInBrowser would exclude.
            m_bIsRhinoItem = null != rcm && 6 != rcm.m_iCustomMenuType;
            // The non-empty check keeps an empty edit id from matching entries whose file id is
            // also empty.
            m_bFromEditRuiFile = (null != rcm && 6 == rcm.m_iCustomMenuType && System.Guid.Empty != idEditFile
                && rcm.m_idFile == idEditFile);
            m_bFromRuiFile = (null != rcm && 6 == rcm.m_iCustomMenuType);
            if (null != rcm)
            {
                // Checked wins over separator, so an entry with both flags becomes a check item;
                // values read from the RUI file below replace this.
                if (rcm.m_bChecked)
                    m_ItemType = Rhino.UI.MenuItem.kItemType.check;
                else if (rcm.m_bIsSeporator)
                    m_ItemType = Rhino.UI.MenuItem.kItemType.separator;
                else
                    m_ItemType = Rhino.UI.MenuItem.kItemType.normal;
            }

            m_RuiCreateMenu = rcm;
            if (null != rcm && IsFromRuiFile)
            {
                Rhino.UI.RuiFile file = Rhino.UI.RuiEnvironment.FileCollection.File(rcm.m_idFile);
                if (null != file)
                {               
                    Rhino.UI.Menu menu;
                    // The file's extend-Rhino top menu is tested first, then the file's own menus,
                    // then its extend-Rhino menus; if none matches, the values from rcm stay.
                    if (rcm.m_idMenu == file.ExtendRhinoMenus.ExtendRhinoMenusTopMenu.ID)
                        menu = file.ExtendRhinoMenus.ExtendRhinoMenusTopMenu;
                    else
                        menu = file.Menus.FindMenu(rcm.m_idMenu) ?? file.ExtendRhinoMenus.FindMenu(rcm.m_idMenu);

                    if (null != menu)
                    {
                        Rhino.UI.MenuItem item = menu.ItemFrom(rcm.m_idMenuItem);
                        if (null != item)
                        {
                            m_ItemType = item.ItemType;
                            m_idMacroLibrary = item.MacroLibraryID;
                            m_idMacro = item.MacroID;
                            m_bDemandLoadUpdatePlugIn = item.IsDemandLoadUpdatePlugIn;
                            // These writes go into the MRuiCreateMenu object passed in, so the
                            // caller's entry sees the RUI file's checked, enabled and separator
                            // state too.
                            m_RuiCreateMenu.m_bChecked = item.IsChecked;
                            m_RuiCreateMenu.m_bEnabled = item.IsEnabled;
                            m_RuiCreateMenu.m_bIsSeporator = item.IsSeparator;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only drops references; nothing owned is disposed here.
        /// </summary>
        public void Dispose()
        {
            m_Owner = null;
            m_Parent = null;
            SubMenu = null;
        }

        /// <summary>
        /// entries that are filled by Rhino itself won't be localized so this property is mainly for user defined menus
        /// </summary>
        public string MenuItemTextString
        {
            get
            {
                // Example: "&File" is returned as "File", because every ampersand is removed. A
                // sub-menu shows its sub-menu's string, and an empty string falls back to a
                // localized "Unnamed".
                if (IsAddItem)
                    return Rhino.UI.Localization.LocalizeString("Click here to add", 298);
                if (IsSeparator)
                    return string.Empty;
                string menu_string = string.Empty;
                if (null != m_RuiCreateMenu)
                    menu_string = (null == m_RuiCreateMenu.m_SubMenu
                        ? m_RuiCreateMenu.m_sMenuString
                        : m_RuiCreateMenu.m_SubMenu.m_sMenuString);
                if (string.IsNullOrEmpty(menu_string))
                    return Rhino.UI.Localization.LocalizeString("Unnamed", 299);
                return menu_string.Replace("&", "");
            }
            set
            {
                // Writes the sub-menu's string as well as the entry's own, does not set
                // IsModified, and does nothing for the add placeholder.
                if (null != m_RuiCreateMenu)
                {
                    if (IsSubMenu)
                        m_RuiCreateMenu.m_SubMenu.m_sMenuString = value;
                    m_RuiCreateMenu.m_sMenuString = value;
                }
            }
        }

        public Brush MenuItemTextBrush
        {
            get
            {
                // The edited file wins over the RUI-file test because an item from the edited file
                // is also from an RUI file; MenuItemTextPen follows the same order.
                if (IsFromEditRuiFile)
                    return SystemBrushes.MenuHighlight;
                else if (IsFromRuiFile)
                    return SystemBrushes.GrayText;
                else if (IsAddItem)
                    return SystemBrushes.GrayText;
                return SystemBrushes.MenuText;
            }
        }

        public Pen MenuItemTextPen
        {
            get
            {
                if (IsFromEditRuiFile)
                    return SystemPens.MenuHighlight;
                else if (IsFromRuiFile)
                    return SystemPens.GrayText;
                else if (IsAddItem)
                    return SystemPens.GrayText;
                return SystemPens.MenuText;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                // menu item bitmap - never check sub-menu items. those are drawn by the MenuItemEditUserControl control
                if (IsAddItem)
                    return RhinoXmlUiDotNet.Properties.Resources.add;

                // Sub-menu items always get null; only check, radio and normal items get a bitmap.
                if (!IsSubMenu)
                {
                    if (ItemType == Rhino.UI.MenuItem.kItemType.check)
                        return RhinoXmlUiDotNet.Properties.Resources.menu_check_black_simple;

                    if (ItemType == Rhino.UI.MenuItem.kItemType.radio)
                        return RhinoXmlUiDotNet.Properties.Resources.radio_black_dot;

                    // macro only:
                    if (Rhino.UI.MenuItem.kItemType.normal == ItemType)
                    {
                        // The macro comes from the Macro getter; without a macro and its file,
                        // null is returned.
                        Rhino.UI.Macro macro = Macro;
                        if (null != macro && null != macro.File)     
                            return macro.File.Bitmaps.CachedExtractedBitmap(Rhino.UI.BitmapCollections.BitmapCollectionID.Small,
                                macro.BitmapID,
                                false /*can't consider custom colors*/);
                    }
                }
                return null;
            }
        }

        public Guid ID
        {
            get { return m_ID; }
        }

        public bool IsSeparator
        {
            get 
            { 
                return (null != m_RuiCreateMenu && m_RuiCreateMenu.m_bIsSeporator); 
            }
        }

        public bool IsSubMenu
        {
            get { return (null != m_RuiCreateMenu && null != m_RuiCreateMenu.m_SubMenu); }
        }

        public bool IsRhinoItem
        {
            get { return m_bIsRhinoItem; }
        }

        public bool IsAddItem
        {
            get { return (null == m_RuiCreateMenu); }
        }

        public bool IsFromEditRuiFile
        {
            get { return m_bFromEditRuiFile; }
        }

        public bool IsFromRuiFile
        {
            get { return m_bFromRuiFile; }
        }

        public bool IsNewMenuItem
        {
            get { return (m_bNewMenuItem); }
        }

        /// <summary>
        /// !IsAddItem comes before the m_idFile read, so m_RuiCreateMenu is known to be non-null
        /// there; items from other RUI files get no arrow.
        /// </summary>
        public bool ShouldDrawDropDownArrow
        {
            get
            {
                // don't draw drop down arrows on items from rui file that's
                // not currently being edited
                return (!IsSeparator && !IsSubMenu && !IsAddItem
                    && (Guid.Empty == m_RuiCreateMenu.m_idFile // from rhino
                    || IsFromEditRuiFile)
                    );
            }
        }

        /// <summary>
        /// Setting true marks the owning sub-menu editor; setting false clears only this item.
        /// </summary>
        public bool IsModified
        {
            set
            {
                m_bModified = value;
                if (value && null != this.OwnerSumMenuEditor)
                    OwnerSumMenuEditor.IsModified = true;
            }
            get { return m_bModified; }
        }

        public MRuiCreateMenu RuiCreateMenu
        {
            get { return m_RuiCreateMenu; }
        }

        public Rhino.UI.Macro Macro
        {
            get
            {
                // Looks up the macro library file first; if none is found and the library id is
                // empty, it falls back to the file being edited (RuiFileID); with no file it
                // returns null.
                Rhino.UI.RuiFile file = Rhino.UI.RuiEnvironment.GetRuiFile(this.MacroLibraryID);
                if (null == file && System.Guid.Empty == this.MacroLibraryID)
                    file = Rhino.UI.RuiEnvironment.FileCollection.File(this.RuiFileID);

                if (null != file)
                    return file.Macros.ItemFrom(this.MacroID);
                return null;
            }
            set
            {
                // A null macro clears both ids, and a macro without a file keeps its id with an
                // empty library; IsModified is set only when either id changes.
                Guid md = (null == value || null == value.File) ? Guid.Empty : value.File.ID;
                Guid id = (null == value) ? System.Guid.Empty : value.ID;

                if (md != m_idMacroLibrary || id != m_idMacro)
                {
                    IsModified = true;
                    m_idMacroLibrary = md;
                    m_idMacro = id;
                }
            }
        }

        public Guid MacroLibraryID
        {
            get { return m_idMacroLibrary; }
            set
            {
                if (value != m_idMacroLibrary)
                {
                    IsModified = true;
                    m_idMacroLibrary = value;
                }
            }
        }

        public Guid MacroID
        {
            get { return m_idMacro; }
            set
            {
                if (value != m_idMacro)
                {
                    IsModified = true;
                    m_idMacro = value;
                }
            }
        }

        public bool IsEnabled
        {
            get
            {
                // The add placeholder reports enabled, and IsChecked likewise reports checked,
                // because there is no entry to read.
                return (null == RuiCreateMenu || RuiCreateMenu.m_bEnabled);
            }
            set
            {
                if (null != RuiCreateMenu)
                {
                    // Marks the item modified only on a real change, and does nothing for the add
                    // placeholder; IsChecked does the same.
                    if (value != RuiCreateMenu.m_bEnabled)
                        IsModified = true;
                    RuiCreateMenu.m_bEnabled = value;
                }
            }
        }

        public bool IsChecked
        {
            get
            {
                return (null == RuiCreateMenu || RuiCreateMenu.m_bChecked);
            }
            set
            {
                if (null != RuiCreateMenu)
                {

                    if (value != RuiCreateMenu.m_bChecked)
                        IsModified = true;
                    RuiCreateMenu.m_bChecked = value;
                }
            }
        }

        public bool IsDemandLoadUpdatePlugIn
        {
            get { return m_bDemandLoadUpdatePlugIn; }
            set
            {
                if (value != m_bDemandLoadUpdatePlugIn)
                {
                    IsModified = true;
                    m_bDemandLoadUpdatePlugIn = value;
                }
            }
        }

        /// <summary>
        /// This is the edited file's id, not the entry's m_idFile, so Macro's fallback always
        /// searches the file under edit.
        /// </summary>
        public Guid RuiFileID
        {
            get { return m_idEditFile; }
        }

        public Rhino.UI.MenuItem.kItemType ItemType
        {
            get { return m_ItemType; }
            set
            {
                if (value != m_ItemType)
                {
                    m_ItemType = value;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// Used only by NewCopyOf, which sets every field itself.
        /// </summary>
        EditMenuItem()
        {
        }

        /// <summary>
        /// The copy starts out modified and gets a new entry from Utilities.NewMRuiCreateMenu.
        /// Parent and SubMenu are not copied, so a copied sub-menu item has no SubMenu until one is
        /// assigned.
        /// </summary>
        public EditMenuItem NewCopyOf()
        {
            EditMenuItem item = new EditMenuItem();
            item.Rect = Rect;
            item.m_Owner = m_Owner;
            item.m_bIsRhinoItem = m_bIsRhinoItem;
            item.m_bFromEditRuiFile = m_bFromEditRuiFile;
            item.m_bFromRuiFile = m_bFromRuiFile;
            item.m_RuiCreateMenu = Utilities.NewMRuiCreateMenu(m_RuiCreateMenu);
            item.m_bModified = true;

            item.m_idEditFile = RuiFileID;
            item.m_idMacroLibrary = MacroLibraryID;
            item.m_idMacro = MacroID;
            item.m_bDemandLoadUpdatePlugIn = m_bDemandLoadUpdatePlugIn;

            item.m_ItemType = ItemType;

            return item;
        }


        /// <summary>
        /// new rhino ui based menu is for runtime mode purpose
        /// </summary>
        public Rhino.UI.MenuItem NewRhinoUiMenuItem()
        {
            Rhino.UI.MenuItem new_item = new Rhino.UI.MenuItem();
            // Uses the entry's own item id when present, else this instance's ID, so new items
            // still get a distinct id.
            new_item.m_Guid = (null == RuiCreateMenu || System.Guid.Empty == RuiCreateMenu.m_idMenuItem)
                ? this.ID
                : RuiCreateMenu.m_idMenuItem;
            // Unlike MenuItemTextString, the text keeps its ampersands and has no "Unnamed"
            // fallback.
            new_item.TextString = (null == m_RuiCreateMenu ? string.Empty : m_RuiCreateMenu.m_sMenuString);
            new_item.ItemType = this.ItemType;

            if (IsSubMenu)
                new_item.SubMenu = SubMenu.NewRhinoUiMenu();
            else
            {
                new_item.IsDemandLoadUpdatePlugIn = IsDemandLoadUpdatePlugIn;
                // The add placeholder yields an unchecked, disabled item here, not the true values
                // its getters report.
                new_item.IsChecked = (null == RuiCreateMenu ? false : RuiCreateMenu.m_bChecked);
                new_item.IsEnabled = (null == RuiCreateMenu ? false : RuiCreateMenu.m_bEnabled);
                new_item.MacroLibraryID = MacroLibraryID;
                new_item.MacroID = MacroID;
            }
            return new_item;
        }

        public System.Windows.Forms.Control Owner
        {
            get { return m_Owner; }
        }

        /// <summary>
        /// Null when the owner is some other kind of control, and IsModified then stops at this
        /// item.
        /// </summary>
        public SubMenuEditorUserControl OwnerSumMenuEditor
        {
            get { return m_Owner as SubMenuEditorUserControl; }
        }

        public EditMenuItem Parent
        {
            get { return m_Parent; }
        }

        public string PathString
        {
            get
            {
                string str = string.Empty;
                // Walks from the parent outward, putting each ancestor's text in front. Example:
                // parent "Edit" under grandparent "&File" gives "&File::Edit"; the item itself is
                // not included, and an ancestor with no entry adds "$empty_string$".
                for (EditMenuItem emi = Parent; null != emi; emi = emi.Parent)
                {
                    string parent_str = (emi.RuiCreateMenu != null ? emi.RuiCreateMenu.m_sMenuString : "$empty_string$");
                    if (string.IsNullOrEmpty(str))
                        str = parent_str;
                    else
                        str = parent_str + "::" + str;
                }
                return str;
            }
        }

    }


}
