using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using Rhino.UI.Controls;
using Rhino.UI.Controls.Drawing;
using Rhino.UI.Generic;
using Rhino.UI.XML;
using ItemDisplayStyle = Rhino.UI.Controls.RuiSettings.ItemDisplayStyle;

namespace Rhino.UI
{
    /// <summary>
    /// Represents a tool bar button.
    /// </summary>
    internal sealed class ToolBarItem : SubItem<ToolBarItem, ToolBar>
    {
        #region Enumerations
        /// <summary>
        /// The type of button.
        /// </summary>
        internal enum kButtonType
        {
            /// <summary>
            /// Defines a normal Bitmap button.
            /// </summary>
            Bitmap = 0,

            /// <summary>
            /// Defines the horizontal and vertical distances between buttons.
            /// </summary>
            Separator = 1,

            /// <summary>
            /// Defines a check button.
            /// </summary>
            Stickey = 2,

            /// <summary>
            /// Defines a combo box.
            /// </summary>
            /// <remarks>
            /// A combo box toolbar item will contain one left-click macro
            /// item for each subitem in the combox.
            /// </remarks>
            ComboBox = 3
        }

        /// <summary>
        /// Stored as the style attribute of the link element: FloatToTop as "float_to_top", Normal
        /// as "normal".
        /// </summary>
        internal enum kLinkStyle
        {
            /// <summary>
            ///  The button is not linked to a rui file.
            /// </summary>
            Unlinked = -1,

            /// <summary>
            /// Undocumented. It is not clear when a button with this state is visible.
            /// </summary>
            FloatToTop = 0,

            /// <summary>
            /// Undocumented. It is not clear when a button with this state is visible.
            /// </summary>
            Normal = 1
        }
        #endregion

        #region Properties.Outside
        private LocaleTextSet m_ButtonText;
        private ItemDisplayStyle m_DisplayStyle;
        private kButtonType m_ButtonType;
        #endregion

        #region Properties.Inside
        private System.Guid m_LeftMacroID = System.Guid.Empty;
        private System.Guid m_LeftMacroLibraryID = System.Guid.Empty;
        private System.Guid m_RightMacroID = System.Guid.Empty;
        private System.Guid m_RightMacroLibraryID = System.Guid.Empty;
        private System.Guid m_LinkedToolBarID = System.Guid.Empty;
        private System.Guid m_BitmapID = System.Guid.Empty;
        /// <summary>
        /// Stays Unlinked on read unless a link element carries a style attribute.
        /// </summary>
        private kLinkStyle m_LinkStyle = kLinkStyle.Unlinked;
        private bool m_bEnabled = true;
        private bool m_bDisplayStyleFromParent = true;
        private PushButtonState m_PushButtonState = PushButtonState.Normal;
        #endregion

        #region Constructor.Outside.Default
        /// <summary>
        /// Initializes a new instance of the ToolBarItem class.
        /// </summary>
        public ToolBarItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ToolBarItem class
        /// by creating a deep copy of source node.
        /// </summary>
        /// <param name="src">Source node from which to derive.</param>
        public ToolBarItem(ToolBarItem src)
          : base(src)
        {
            CopyFrom(src);
        }

        /// <summary>
        /// Returns a deep copy of this node.
        /// </summary>
        /// <returns></returns>
        public override ToolBarItem Clone()
        {
            return new ToolBarItem(this);
        }

        /// <summary>
        /// Creates a deep copy of source item in this one.
        /// </summary>
        /// <param name="src"> Source item from which to derive</param>
        public override void CopyFrom(ToolBarItem src)
        {
            BaseCopyFrom(src);
            m_LeftMacroID = src.m_LeftMacroID;
            m_LeftMacroLibraryID = src.m_LeftMacroLibraryID;
            m_RightMacroID = src.m_RightMacroID;
            m_RightMacroLibraryID = src.m_RightMacroLibraryID;
            m_LinkedToolBarID = src.m_LinkedToolBarID;
            m_BitmapID = src.m_BitmapID;
            m_bDisplayStyleFromParent = src.m_bDisplayStyleFromParent;
            m_bEnabled = src.m_bEnabled;
            m_PushButtonState = src.m_PushButtonState;
            m_LinkStyle = src.m_LinkStyle;

            // A null source text clears this item's text. Otherwise an existing set is refilled in
            // place rather than replaced. Copying an item onto itself throws here when it has
            // button text, because LocaleTextSet.CopyFrom rejects its own instance.
            if (null == src.m_ButtonText)
                m_ButtonText = null;
            else
            {
                if (null == m_ButtonText)
                    m_ButtonText = new LocaleTextSet(src.m_ButtonText);
                else
                    m_ButtonText.CopyFrom(src.m_ButtonText);
            }
            m_DisplayStyle = src.m_DisplayStyle;
            m_ButtonType = src.m_ButtonType;
        }
        #endregion

        #region Properties.Outside
        #region Common

        /// <summary>
        /// Gets the identifier string for the node type
        /// used when writing RUI files.
        /// </summary>
        public override string RuiTag
        {
            get { return "tool_bar_item"; }
        }

        /// <summary>
        /// Gets the macro identifier for the action that should be taken
        /// executed when the toolbar item is clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public System.Guid LeftMacroID
        {
            get { return m_LeftMacroID; }
            set
            {
                // IsModified is raised only on a real change, so assigning the current value
                // leaves the item unmodified. The other setters follow the same rule.
                if (value != m_LeftMacroID)
                    IsModified = true;
                m_LeftMacroID = value;
            }
        }

        /// <summary>
        /// Gets the library identifier for the action that should be taken
        /// executed when the toolbar item is clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public System.Guid LeftMacroLibraryID
        {
            get { return m_LeftMacroLibraryID; }
            set
            {
                if (value != m_LeftMacroLibraryID)
                    IsModified = true;
                m_LeftMacroLibraryID = value;
            }
        }

        /// <summary>
        /// Gets the left macro id for the action that should be taken
        /// executed when the toolbar item is clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public Macro LeftMacro
        {
            get
            {
                // An empty library id means the macro lives in this item's own file; any other id
                // is resolved through RuiEnvironment. Returns null when the macro id is empty or
                // the file cannot be found.
                if (System.Guid.Empty != LeftMacroID)
                {
                    RuiFile rui = LeftMacroLibraryID == System.Guid.Empty
                                   ? File
                                   : RuiEnvironment.GetRuiFile(LeftMacroLibraryID);

                    if (null != rui)
                        return rui.Macros.ItemFrom(LeftMacroID);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the macro identifier for the action that should be taken
        /// executed when the toolbar item is right-clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public System.Guid RightMacroID
        {
            get { return m_RightMacroID; }
            set
            {
                if (value != m_RightMacroID)
                    IsModified = true;
                m_RightMacroID = value;
            }
        }

        /// <summary>
        /// Gets the library identifier for the action that should be taken
        /// executed when the toolbar item is right-clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public System.Guid RightMacroLibraryID
        {
            get { return m_RightMacroLibraryID; }
            set
            {
                if (value != m_RightMacroLibraryID)
                    IsModified = true;
                m_RightMacroLibraryID = value;
            }
        }

        /// <summary>
        /// Returns the macro for the action that should be taken
        /// executed when the toolbar item is right-clicked.
        /// </summary>
        [DebuggerNonUserCode]
        public Macro RightMacro
        {
            get
            {
                // Same resolution as LeftMacro, using the right-click ids.
                if (System.Guid.Empty != RightMacroID)
                {
                    RuiFile rui = RightMacroLibraryID == System.Guid.Empty
                                   ? File
                                   : RuiEnvironment.GetRuiFile(RightMacroLibraryID);

                    if (null != rui)
                        return rui.Macros.ItemFrom(RightMacroID);
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the bitmap identifier containing the image of button.
        /// </summary>
        [DebuggerNonUserCode]
        public override System.Guid  BitmapID
        {
            get { return m_BitmapID; }
            set { m_BitmapID = value; }
        }

        /// <summary>
        /// Calculates the file and item identifier of the bitmap to use.
        /// </summary>
        /// <param name="idBitmapFile">File to get bitmap from.</param>
        /// <param name="idBitmap">Bitmap to get.</param>
        public void GetBitmapMacroID(out System.Guid idBitmapFile, out System.Guid idBitmap)
        {
            // An explicit BitmapID always wins. Otherwise the left macro is used if it has a
            // bitmap, else the right macro, and the file id follows the chosen macro. If the right
            // macro exists but has no bitmap, idBitmap comes back Empty. If it is null, both
            // outputs keep this item's values.
            idBitmapFile = File == null ? System.Guid.Empty : File.ID;
            idBitmap = BitmapID;
            if (System.Guid.Empty == idBitmap)
            {
                Macro macro = LeftMacro;
                if (null == macro || System.Guid.Empty == macro.BitmapID)
                    macro = RightMacro;
                if (null != macro)
                {
                    if (null != macro.File)
                        idBitmapFile = macro.File.ID;
                    idBitmap = macro.BitmapID;
                }
            }
        }

        /// <summary>
        /// Gets or sets the linked toolbar identifier for this item.
        /// </summary>
        [DebuggerNonUserCode]
        public System.Guid LinkedToolBarID
        {
            get { return m_LinkedToolBarID; }
            set
            {
                if (value != m_LinkedToolBarID)
                    IsModified = true;
                m_LinkedToolBarID = value;
            }
        }

        /// <summary>
        /// Gets the tool bar that is linked to this tool bar item.
        /// </summary>
        [DebuggerNonUserCode]
        public ToolBar LinkedToolBar
        {
            // Linked toolbars are looked up only in this item's own file; null when the item has
            // no file.
            get { return null == File ? null : File.ToolBars.ItemFrom(LinkedToolBarID); }
        }

        /// <summary>
        /// Gets or sets the link type of button.
        /// </summary>
        [DebuggerNonUserCode]
        internal kLinkStyle LinkStyle
        {
            get { return m_LinkStyle; }
            set
            {
                if (value != m_LinkStyle)
                    IsModified = true;
                m_LinkStyle = value;
            }
        }

        /// <summary>
        /// Gets whether this toolbar item is of the normal or sticky button type.
        /// </summary>
        [DebuggerNonUserCode]
        public bool IsButton
        {
            // Separators and combo boxes are not buttons.
            get { return kButtonType.Bitmap == ButtonType || kButtonType.Stickey == ButtonType; }
        }

        /// <summary>
        /// Gets the button text item.
        /// </summary>
        [DebuggerNonUserCode]
        internal LocaleTextSet ButtonText
        {
            get { return m_ButtonText; }
        }

        /// <summary>
        /// Gets the button text, falling back to the text of the left or right macro.
        /// </summary>
        [DebuggerNonUserCode]
        public string ButtonTextString
        {
            get
            {
                // Fallback order: own text, then the left macro's text, then the right macro's
                // text. A macro counts only when it exists and has a text set, and the result may
                // still be empty.
                string str = null == ButtonText ? string.Empty : ButtonText.Text;

                if (string.IsNullOrEmpty(str))
                {
                    Macro macro = LeftMacro;
                    if (null != macro && null != macro.ButtonText)
                        str = macro.ButtonText.Text;

                    if (string.IsNullOrEmpty(str))
                    {
                        macro = RightMacro;
                        if (null != macro && null != macro.ButtonText)
                            str = macro.ButtonText.Text;
                    }
                }

                return str;
            }
        }

        /// <summary>
        /// Gets the size of button.
        /// </summary>
        public System.Drawing.Size ButtonSize
        {
            get { return RuiSettings.ToolBarButtonSize; }
        }

        /// <summary>
        /// Gets the size of dropdown button if not separator
        /// and bitmap is missing.
        /// </summary>
        public int DropDownButtonWidth
        {
            get
            {
                return RhUiBitmaps.CascadeBitmap.Width + 4;
            }
        }

        #endregion
        #region Display
        /// <summary>
        /// Gets or sets the style of item.
        /// </summary>
        [DebuggerNonUserCode]
        internal ItemDisplayStyle DisplayStyle
        {
            get { return m_DisplayStyle; }
            set
            {
                if (value != m_DisplayStyle)
                    IsModified = true;
                m_DisplayStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this item is displayed
        /// with same style as parent.
        /// </summary>
        [DebuggerNonUserCode]
        public bool DisplayStyleFromParent
        {
            get { return m_bDisplayStyleFromParent; }
            set
            {
                if (value != m_bDisplayStyleFromParent)
                    IsModified = true;
                m_bDisplayStyleFromParent = value;
            }
        }

        /// <summary>
        /// Gets whether dropdown items will drawn for this item.
        /// </summary>
        [DebuggerNonUserCode]
        public bool WillDisplayDropDown
        {
            get
            {
                // Only linked items show a dropdown. Separators and combo boxes never do, even
                // when linked.
                return kButtonType.Separator != ButtonType
                    && kButtonType.ComboBox != ButtonType
                    && LinkStyle != kLinkStyle.Unlinked;
            }
        }

        /// <summary>
        /// Gets whether this item will drawn text.
        /// </summary>
        [DebuggerNonUserCode]
        public bool WillDisplayText
        {
            get
            {
                // Text is drawn only for the Text and BitmapAndText styles, and never for a
                // separator.
                return kButtonType.Separator != ButtonType
                    && (DisplayStyle == ItemDisplayStyle.BitmapAndText
                    || DisplayStyle == ItemDisplayStyle.Text);
            }
        }

        /// <summary>
        /// Gets whether this item is a separator.
        /// </summary>
        [DebuggerNonUserCode]
        public bool IsSeparator
        {
            get { return ButtonType == kButtonType.Separator; }
        }

        #endregion
        #region State
        /// <summary>
        /// Gets the style of button.
        /// </summary>
        [DebuggerNonUserCode]
        internal kButtonType ButtonType
        {
            get { return m_ButtonType; }
            set
            {
                if (value != m_ButtonType)
                    IsModified = true;
                m_ButtonType = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this item is enabled.
        /// </summary>
        [DebuggerNonUserCode]
        public bool Enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (value != m_bEnabled)
                {
                    m_bEnabled = value;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the button state for drawing.
        /// </summary>
        [DebuggerNonUserCode]
        internal PushButtonState State
        {
            // Drawing state only: it is not written to the file and setting it does not mark the
            // item modified.
            get { return m_PushButtonState; }
            set { m_PushButtonState = value; }
        }
        #endregion
        #endregion

        #region Methods.Outside
        #region Common

        /// <summary>
        /// Parses the node.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        /// <remarks>
        /// Rhino's RUI parsers should not be accessing these
        /// methods. Use the Read() method instead.
        /// </remarks>
        internal override bool Parse(XmlNode node)
        {
            // When base parsing fails the typed attributes are skipped, but "enabled" is still
            // read.
            bool bRc = base.Parse(node);

            if (bRc)
            {
                // Absent attributes leave the current values, so defaults such as
                // display_style_from_parent = true survive a read.
                StringParse.GetNodeAttributeGuid(node, "bitmap_id", ref m_BitmapID);

                StringParse.GetNodeAttributeBool(node, "display_style_from_parent", ref m_bDisplayStyleFromParent);

                RuiSettings.ItemDisplayStyleFromNodeAttribute(node, "button_display_mode", ref m_DisplayStyle);
                string sString = string.Empty;
                // Matching ignores case. An empty or unknown button_style leaves the button type
                // unchanged, and "normal" maps to Bitmap.
                if (StringParse.GetNodeAttributeString(node, "button_style", ref sString) && !string.IsNullOrEmpty(sString))
                {
                    if (0 == string.Compare("normal", sString, true))
                        m_ButtonType = kButtonType.Bitmap;
                    else if (0 == string.Compare("spacer", sString, true))
                        m_ButtonType = kButtonType.Separator;
                    else if (0 == string.Compare("sticky", sString, true))
                        m_ButtonType = kButtonType.Stickey;
                    else if (0 == string.Compare("combo", sString, true))
                        m_ButtonType = kButtonType.ComboBox;
                }
            }

            StringParse.GetNodeAttributeBool(node, "enabled", ref m_bEnabled);
            return bRc;
        }

        /// <summary>
        /// Parses the child nodes of this node.
        /// </summary>
        /// <param name="node"></param>
        /// <remarks>
        /// Rhino's RUI parsers should not be accessing these
        /// methods. Use the Read() method instead.
        /// </remarks>
        internal override void ParseChildNodes(XmlNode node)
        {
            base.ParseChildNodes(node);

            // Called for each child element. Names match regardless of case and unknown names are
            // ignored.
            if (string.IsNullOrEmpty(node.Name))
                return;

            if (0 == string.Compare("left_macro_id", node.Name, true))
            {
                StringParse.GetNodeGuid(node, ref m_LeftMacroID);
            }
            else if (0 == string.Compare("left_macro_lib_id", node.Name, true))
            {
                StringParse.GetNodeGuid(node, ref m_LeftMacroLibraryID);
            }
            else if (0 == string.Compare("right_macro_id", node.Name, true))
            {
                StringParse.GetNodeGuid(node, ref m_RightMacroID);
            }
            else if (0 == string.Compare("right_macro_lib_id", node.Name, true))
            {
                StringParse.GetNodeGuid(node, ref m_RightMacroLibraryID);
            }
            else if (0 == string.Compare("button_text", node.Name, true))
            {
                // Repeated button_text elements merge into one set, and a later entry for the same
                // locale overwrites an earlier one.
                if (null == m_ButtonText)
                    m_ButtonText = new LocaleTextSet();
                if (null != m_ButtonText)
                    m_ButtonText.Parse(node);
            }
            else if (0 == string.Compare("link", node.Name, true))
            {
                // The element text is the linked toolbar id and its style attribute sets the link
                // style. Without a style attribute the style stays as it was, and any other
                // non-empty value not listed is read as Normal.
                StringParse.GetNodeGuid(node, ref m_LinkedToolBarID);

                string sStyle = null;

                if (StringParse.GetNodeAttributeString(node, "style", ref sStyle) && !string.IsNullOrEmpty(sStyle))
                {
                    if (0 == string.Compare("float_to_top", sStyle, true))
                        m_LinkStyle = kLinkStyle.FloatToTop;
                    else if (0 == string.Compare("normal", sStyle, true))
                        m_LinkStyle = kLinkStyle.Normal;
                    else if (string.IsNullOrEmpty(sStyle))
                        m_LinkStyle = kLinkStyle.Unlinked;
                    else
                        m_LinkStyle = kLinkStyle.Normal;
                }
            }
        }

        /// <summary>
        /// Writes toolbar item attributes.
        /// </summary>
        /// <param name="writer">XmlWriter.</param>
        /// <remarks>
        /// Rhino's RUI parsers should not be accessing these
        /// methods. Use the Read() method instead.
        /// </remarks>
        internal override void WriteItemAttributes(XmlWriter writer)
        {
            base.WriteItemAttributes(writer);

            // An empty bitmap id is omitted; on read a missing attribute leaves it Empty.
            if (m_BitmapID != System.Guid.Empty)
                writer.WriteAttributeString("bitmap_id", m_BitmapID.ToString());

            RuiSettings.WriteNodeAttributeItemDisplayStyleAttribute(writer, "button_display_mode", DisplayStyle);

            // Written only when false, so on read a missing attribute keeps the default true.
            if (DisplayStyleFromParent != true)
                writer.WriteAttributeString("display_style_from_parent", DisplayStyleFromParent.ToString());


            // button_style is always written, using the same names Parse accepts; Bitmap is
            // written as "normal".
            string sType = "normal";
            if (kButtonType.Separator == ButtonType)
                sType = "spacer";
            else if (kButtonType.Stickey == ButtonType)
                sType = "sticky";
            else if (kButtonType.ComboBox == ButtonType)
                sType = "combo";
            writer.WriteAttributeString("button_style", sType);

            // As above, only a false value is written.
            if (Enabled != true)
                writer.WriteAttributeString("enabled", Enabled.ToString());
        }

        /// <summary>
        /// Writes this node.
        /// </summary>
        /// <param name="writer">XmlWriter.</param>
        /// <remarks>
        /// Rhino's RUI parsers should not be accessing these
        /// methods. Use the Read() method instead.
        /// </remarks>
        internal override void WriteItem(XmlWriter writer)
        {
            // Empty ids are omitted. On read a missing element leaves the id Empty, which
            // LeftMacro and RightMacro treat as no macro or as this item's own file.
            if (LeftMacroID != System.Guid.Empty)
                writer.WriteElementString("left_macro_id", LeftMacroID.ToString());

            if (LeftMacroLibraryID != System.Guid.Empty)
                writer.WriteElementString("left_macro_lib_id", LeftMacroLibraryID.ToString());

            if (RightMacroID != System.Guid.Empty)
                writer.WriteElementString("right_macro_id", RightMacroID.ToString());

            if (RightMacroLibraryID != System.Guid.Empty)
                writer.WriteElementString("right_macro_lib_id", RightMacroLibraryID.ToString());

            // A text set with no entries still writes an empty button_text element.
            if (null != ButtonText)
                ButtonText.Write(writer, "button_text");

            // The link element, and with it the link style, is written only when a linked toolbar
            // id is set.
            if (LinkedToolBarID != System.Guid.Empty)
            {
                writer.WriteStartElement("link");
                {
                    string sStyle = "unlinked";
                    if (kLinkStyle.Normal == LinkStyle)
                        sStyle = "normal";
                    else if (kLinkStyle.FloatToTop == LinkStyle)
                        sStyle = "float_to_top";
                    writer.WriteAttributeString("style", sStyle);
                    writer.WriteString(LinkedToolBarID.ToString());
                }
                writer.WriteEndElement();
            }
        }
        #endregion
        #endregion
    }
}
