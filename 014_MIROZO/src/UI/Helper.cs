/*
 * Holds plain data records for toolbar listings and for building menus. One class carries the
 * identifiers and names of a toolbar entry. The other describes a menu item that can hold further
 * items of its own type. Both are public field bags with no behaviour beyond the menu
 * constructor's defaults, and EditorBrowsable(Never) hides both from editor completion lists.
 */
using System;
using System.Collections.Generic;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace MIROZO.UI
{
    
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class MRhinoToolbarListItem
	{
        public Guid m_idToolBar;
        public Guid m_idDockBar;
        public Guid m_idGroupDockBar;

		public string m_sName;
		public string m_sEnglishName;
		public string m_sNameUndecorated;
		public string m_sEnglishNameUndecorated;
		public string m_sFileName;
	}

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class MRuiCreateMenu
    {
        /// <summary>
        /// The int-backed values run from -1 up to 6. m_iCustomMenuType keeps such a value as a
        /// plain int, so converting between the two needs a cast.
        /// </summary>
        public enum  custom_menu_type : int
        {
            /// <summary>
            ///   0: plug-in menu
            /// </summary>
            plug_in_menu = 0,
            /// <summary>
            ///  1: plug-in help menu
            /// </summary>
            plug_in_help_menu = 1,
            /// <summary>
            ///   2: render plug-in menu
            /// </summary>
            render_plug_in_menu = 2,
            /// <summary>
            ///  3: skin menu
            /// </summary>
            skin_menu = 3,
            /// <summary>
            /// 4: dynamic popup menu
            /// </summary>
            dynamic_menu = 4,
            /// <summary>
            /// 5: context menu
            /// </summary>
            context_menu = 5,
            /// <summary>
            /// 6: xml menu
            /// </summary>
            xml_menu = 6,
            /// <summary>
            ///  -1: special menu
            /// </summary>
            afx_special_menu = -1,
        }
        public string m_sMenuString;
        public string m_sExtendRhinoMenuString;
        // IntPtr = HBITMAP
        public IntPtr m_hBitmap;
        public Guid m_idFile;
        public Guid m_idMenu;
        public Guid m_idMenuItem;
        public bool m_bIsSeporator;
        public bool m_bChecked;
        public bool m_bEnabled;

        /// <summary>
        /// m_SubMenu links a single child menu, while m_MenuItems lists this menu's own items, so
        /// records of this type can nest into a tree.
        /// </summary>
        public MRuiCreateMenu m_SubMenu;
        public uint m_RuntimeMenuItemID;
        public IntPtr m_hMenu;
        public int m_iMenuItemIndex;
        public List<MRuiCreateMenu> m_MenuItems;
        public int m_iCustomMenuType;

        public MRuiCreateMenu()
        {
            m_sMenuString=string.Empty;
            m_hBitmap=System.IntPtr.Zero;
            m_idFile=Guid.Empty;
            m_idMenu=Guid.Empty;
            m_idMenuItem=Guid.Empty;
            m_bIsSeporator=false;
            m_bChecked=false;
            m_bEnabled=true;
            m_SubMenu=null;
            m_RuntimeMenuItemID=0;
            // The list starts empty rather than null, so items can be added straight after
            // construction without a null check.
            m_MenuItems=new List<MRuiCreateMenu>();
            m_hMenu=System.IntPtr.Zero;
            m_iMenuItemIndex=-1;
            // The starting type is -2, which matches no custom_menu_type member because the lowest
            // is afx_special_menu = -1. An unassigned type can therefore be told apart from every
            // listed one, just as index -1 above lies outside any valid menu position.
            m_iCustomMenuType=-2;
        }

    }
}
