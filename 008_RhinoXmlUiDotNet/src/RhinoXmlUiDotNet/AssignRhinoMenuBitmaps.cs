/*
 * A dialog that lets the user pick, for each item in the Rhino menu XML file, a macro from one of
 * the loaded RUI files, so the menu item shows that macro's small bitmap. On load it fills the
 * image list with a blank, a menu and two separator images, and lists library RUI files and then
 * user RUI files. It then builds a tree from the XML, in which each tree node's Tag holds its
 * XmlNode. Selecting a node shows its macro in the macro combo box. Choosing a macro writes
 * macro_file and macro attributes into that XmlNode and refreshes its icon. The
 * m_bEnableComboBoxCnaged flag tells user picks apart from selection changes made by code, and OK
 * saves the edited XML and applies it.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml;
using RhinoXmlUiDotNet.Properties;
using Rhino;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.XML;

namespace RhinoXmlUiDotNet
{
  sealed partial class AssignRhinoMenuBitmaps : Form
  {
    private readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    /// <summary>
    /// Write-back stays off (false by default) until the end of load, so the file combo box handler
    /// fired by selecting the first file does not re-run the tree selection logic
    /// mid-initialization.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (!DesignMode)
        InitializeOutsideDesigner();

      EnableMacrosComboBox();
      m_bEnableComboBoxCnaged = true;
    }
    private RuiFile m_File;
    private ComboBoxKeySearchHelper m_ComboBoxSearcer;
    readonly StringWriter m_Writer = new StringWriter();
    private readonly XmlDocument m_XmlDoc = new XmlDocument();

    /// <summary>
    /// components is created when the designer left it null, so the helper objects built here and
    /// in InitializeOutsideDesigner always get a container that Dispose will clean up.
    /// </summary>
    public AssignRhinoMenuBitmaps()
    {
      InitializeComponent();
      if (null == components)
        components = new System.ComponentModel.Container();
      m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);
    }

    /// <summary>
    /// The XML menu file that is both loaded into m_XmlDoc and written back when the dialog closes
    /// with OK.
    /// </summary>
    private string FileName
    {
      get
      {
        return RhinoXmlUiRuiManager.RhinoMenuBitmapsFromMacroFileName;
      }
    }

    /// <summary>
    /// Image-list key for the generic menu icon, used for items without a positive runtime_id that
    /// are not separators.
    /// </summary>
    private string MenuKey
    {
      get
      {
        return "{204EB572-80F5-41ff-84AF-F59B3B1C0831}";
      }
    }
    private string SeparatorKey
    {
      get
      {
        return "{C9D67E6C-1235-4c65-8A32-432BDB798F4C}";
      }
    }
    /// <summary>
    /// Key for the 100-pixel-wide separator image, drawn the same way as the 16-pixel one.
    /// </summary>
    private string SeparatorLongKey
    {
      get
      {
        return "{C9D67E6C-1235-4c65-8A32-432BDB798F4C_LONG}";
      }
    }

    private void InitializeOutsideDesigner()
    {
      m_Writer.WriteLine("Initialization log:");
      if (!DesignMode)
      {
        // The list copies images as they are added once its handle exists (as it does when the tree shows it), so
        // the separator bitmaps below can be disposed after adding them.
        if (IntPtr.Zero == imageList1.Handle)
          m_Writer.WriteLine("No image list");
        // The image under the all-empty Guid string is the default key every tree node starts with
        // in AssignTreeNodeBitmap.
        imageList1.Images.Add(Guid.Empty.ToString(), Resources.blank_16x16);
        imageList1.Images.Add(MenuKey, Resources.menu_toolbar);

        // Drawing happens on a clone, so the blank image already added under the empty Guid key
        // stays blank.
        Bitmap bmp16Separator = Resources.blank_16x16.Clone() as Bitmap;
        if (null != bmp16Separator)
        {
          using (Graphics g = Graphics.FromImage(bmp16Separator))
          {
            if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement.MenuBand.Separator.Normal))
            {
              VisualStyleRenderer vsr = new VisualStyleRenderer(VisualStyleElement.MenuBand.Separator.Normal);
              vsr.DrawBackground(g, new Rectangle(0, 0, bmp16Separator.Width, bmp16Separator.Height));
            }
            else
            {
              // Fallback when visual styles are off: for a 16-pixel-high bitmap y is 7, giving a
              // dark row at 7 over a light row at 8.
              int y = bmp16Separator.Height / 2 - 1;
              g.DrawLine(Pens.DarkGray, 0, y, bmp16Separator.Width - 1, y);
              g.DrawLine(Pens.LightGray, 0, y + 1, bmp16Separator.Width - 1, y + 1);
            }
          }

          imageList1.Images.Add(SeparatorKey, bmp16Separator);
          bmp16Separator.Dispose();
        }

        bmp16Separator = new Bitmap(100, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(bmp16Separator))
        {
          if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement.MenuBand.Separator.Normal))
          {
            VisualStyleRenderer vsr = new VisualStyleRenderer(VisualStyleElement.MenuBand.Separator.Normal);
            vsr.DrawBackground(g, new Rectangle(0, 0, bmp16Separator.Width, bmp16Separator.Height));
          }
          else
          {
            int y = bmp16Separator.Height / 2 - 1;
            g.DrawLine(Pens.DarkGray, 0, y, bmp16Separator.Width - 1, y);
            g.DrawLine(Pens.LightGray, 0, y + 1, bmp16Separator.Width - 1, y + 1);
          }
        }

        imageList1.Images.Add(SeparatorLongKey, bmp16Separator);
        bmp16Separator.Dispose();

        m_ComboBoxSearcer = new ComboBoxKeySearchHelper(components);
        m_ComboBoxSearcer.ComboBox = comboBoxMacros;

        // Library files come first, so index 0 is the first library file when any exist; selecting
        // it raises comboBoxFiles_SelectedIndexChanged, which fills the macro list.
        for (int i = 0; i < RuiEnvironment.LibraryFileCollection.Count; i++)
        {
          comboBoxFiles.Items.Add(RuiEnvironment.LibraryFileCollection.File(i));
        }
        for (int i = 0; i < RuiEnvironment.FileCollection.Count; i++)
        {
          comboBoxFiles.Items.Add(RuiEnvironment.FileCollection.File(i));
        }

        if (comboBoxFiles.Items.Count > 0)
          comboBoxFiles.SelectedIndex = 0;

        // Load XML Rhino menu system
        if (File.Exists(FileName))
          LoadXmlFile(m_Writer);
        else
          m_Writer.WriteLine("File not found: " + FileName);

        if (treeViewMenus.Nodes.Count > 0)
        {
          foreach (TreeNode node in treeViewMenus.Nodes)
            node.Expand();

          treeViewMenus.SelectedNode = treeViewMenus.Nodes[0];
        }
      }
    }

        /// <summary>
        /// Laod a Rhino menu XML file.
        /// </summary>
        /// <param name="writer">The StringWriter object.</param>
private void LoadXmlFile(StringWriter writer)
{
  try
  {
    writer.WriteLine("Loading file: " + FileName);

    m_XmlDoc.Load(FileName);
    // Only children of the rhino_menus root become top-level tree nodes; tree node Tags point into
    // m_XmlDoc, so later attribute edits change the document that is saved.
    XmlNode node = m_XmlDoc.SelectSingleNode("rhino_menus");
    if (null != node)
    {
      foreach (XmlNode child_node in node)
      {
        LoadMenuItems(treeViewMenus.Nodes, child_node, writer);
      }
    }
    else
      writer.WriteLine("<rhino_menus> Main node is missing");
  }
  catch (Exception ex)
  {
    // A load failure is logged and reported, and any nodes already added stay in the tree.
    writer.WriteLine(ex.Message + "\n" + ex.StackTrace);
    HostUtils.ExceptionReport(ex);
  }
}

    /// <summary>
    /// Recursive: adds one tree node for the XML node, picks its icon, then does the same for each
    /// child under the new tree node.
    /// </summary>
    private void LoadMenuItems(TreeNodeCollection coll, XmlNode nodes, StringWriter writer)
    {

      string menu_name = string.Empty;
      StringParse.GetNodeAttributeString(nodes, "text", ref menu_name);
      // A missing text attribute yields a row of '=' for separators or a localized placeholder
      // otherwise.
      if (String.IsNullOrEmpty(menu_name))
      {
        bool bSeparator = false;
        StringParse.GetNodeAttributeBool(nodes, "separator", ref bSeparator);
        menu_name = bSeparator ? "===========================" : Localization.LocalizeString("empty menu item string", 1);
      }

      TreeNode node = coll.Add(menu_name);
      node.Tag = nodes;
      
      Guid guidFile = Guid.Empty;
      Guid guidMacro = Guid.Empty;
      StringParse.GetNodeAttributeGuid(nodes, "macro_file", ref guidFile);
      StringParse.GetNodeAttributeGuid(nodes, "macro", ref guidMacro);
      AssignTreeNodeBitmap(node, nodes, guidFile, guidMacro, writer);

      if (nodes.FirstChild != null)
      {
        foreach (XmlNode child_node in nodes)
          LoadMenuItems(node.Nodes, child_node, writer);
      }
    }

    /// <summary>
    /// Picks the icon key in steps, and each later step overrides the earlier one. The blank key
    /// applies to items with runtime_id of 1 or more. Separator or menu keys apply to items with a
    /// missing or lower runtime_id. The macro's bitmap wins when the file and macro are found and
    /// the macro has a bitmap. For example, runtime_id absent with separator true gives
    /// SeparatorKey.
    /// </summary>
    private void AssignTreeNodeBitmap(TreeNode node, XmlNode xml_node, Guid guidFile, Guid guidMacro, StringWriter writer)
    {
      if (node != null)
      {
        string sKey = Guid.Empty.ToString();


        bool bSeparator = false;
        int iRuntimeId = 0;
        StringParse.GetNodeAttributeBool(xml_node, "separator", ref bSeparator);
        StringParse.GetNodeAttributeInt(xml_node, "runtime_id", ref iRuntimeId);
        if (iRuntimeId < 1)
          sKey = bSeparator ? SeparatorKey : MenuKey;


        string menu_name = string.Empty;
        StringParse.GetNodeAttributeString(xml_node, "text", ref menu_name);

        writer.WriteLine("Attempting to assign node(" + menu_name + ") File ID(" + guidFile + ")  Macro ID(" + guidMacro + ")");

        RuiFile file = RuiEnvironment.GetRuiFile(guidFile);
        // An empty file Guid just means no macro is assigned, so it is not logged as an error.
        if (file == null && Guid.Empty != guidFile)
          writer.WriteLine("\t*error* File " + guidFile.ToString().ToUpper() + " not found");
        if (file != null)
        {
          Macro macro = file.Macros.ItemFrom(guidMacro);
          if (macro == null && guidMacro != Guid.Empty)
            writer.WriteLine("\t*error* Macro " + guidMacro.ToString().ToUpper() + " not found");
          if (macro != null && macro.BitmapID != Guid.Empty)
          {
            // Try to find the image by looking in the collection
            // If not found, add it
            if (imageList1.Images.ContainsKey(guidFile.ToString() + macro.BitmapID.ToString()))
              sKey = guidFile.ToString() + macro.BitmapID.ToString();
            else
            {
              // The bitmap is extracted only on first use; later nodes with the same file and
              // bitmap pair reuse the key checked above.
              Bitmap bitmap = file.Bitmaps.CachedExtractedBitmap(BitmapCollections.BitmapCollectionID.Small, macro.BitmapID, false);
              if (bitmap != null)
              {
                // Copy the bitmap to a new bitmap
                using (Bitmap new_bmp = new Bitmap(bitmap))
                {
                  using (Graphics g = Graphics.FromImage(new_bmp))
                  {
                    // Filling with the control colour before drawing the original flattens any
                    // transparency against the dialog background.
                    g.Clear(SystemColors.Control);
                    g.DrawImageUnscaled(bitmap, 0, 0);
                    g.Dispose();
                  }
                  // Need a unique name
                  sKey = guidFile.ToString() + macro.BitmapID.ToString();
                  imageList1.Images.Add(sKey, new_bmp);
                }
              }
            }
          }
        }
        // Both keys are set to the same value, so the icon does not change when the node is
        // selected.
        node.ImageKey = sKey;
        node.SelectedImageKey = sKey;
      }
    }

    private bool m_bEnableComboBoxCnaged;
    /// <summary>
    /// The macro box is enabled only for a selected node whose runtime_id is present and positive
    /// and that has neither a menu_guid nor a menu_item_guid. For example, runtime_id 3 with no
    /// menu_guid enables it, and adding a menu_guid disables it.
    /// </summary>
    private void EnableMacrosComboBox()
    {
      XmlNode node = (null == treeViewMenus.SelectedNode ? null : treeViewMenus.SelectedNode.Tag) as XmlNode;
      bool bEnable = (null != node);
      if (bEnable)
      {
        int iRuntimeID = 0;
        bEnable = StringParse.GetNodeAttributeInt(node, "runtime_id", ref iRuntimeID) && iRuntimeID > 0;
        if (bEnable)
        {
          Guid guiidFile = Guid.Empty;
          Guid guidMacro = Guid.Empty;

          StringParse.GetNodeAttributeGuid(node, "menu_guid", ref guiidFile);
          StringParse.GetNodeAttributeGuid(node, "menu_item_guid", ref guidMacro);
          bEnable = Guid.Empty == guiidFile && Guid.Empty == guidMacro;
        }
      }

      labelMacro.Enabled = bEnable;
      comboBoxMacros.Enabled = bEnable;
    }

    /// <summary>
    /// Also called with null arguments from comboBoxFiles_SelectedIndexChanged; only the current
    /// SelectedNode is read.
    /// </summary>
    private void treeViewMenus_AfterSelect(object sender, TreeViewEventArgs e)
    {
      XmlNode node = (null == treeViewMenus.SelectedNode ? null : treeViewMenus.SelectedNode.Tag) as XmlNode;

      // Set the macro
      Guid guiidFile = Guid.Empty;
      Guid guidMacro = Guid.Empty;

      if (null != node)
      {
        StringParse.GetNodeAttributeGuid(node, "macro_file", ref guiidFile);
        StringParse.GetNodeAttributeGuid(node, "macro", ref guidMacro);
      }
      // Write-back is suspended so that selecting the macro from the XML does not fire
      // comboBoxMacros_SelectedIndexChanged into rewriting the same attributes.
      m_bEnableComboBoxCnaged = false;
      // The node's macro can be shown only when the macro list holds the node's file; otherwise
      // the selection is cleared.
      if (null != comboBoxMacros.Macros && comboBoxMacros.Macros.File.ID == guiidFile)
      {
        comboBoxMacros.SelectMacro(guiidFile, guidMacro);
      }
      else
        comboBoxMacros.SelectMacro(Guid.Empty, Guid.Empty);
      m_bEnableComboBoxCnaged = true;

      EnableMacrosComboBox();
    }

    private void comboBoxMacros_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Runs only for selections made by the user; changes made by code happen while the flag is
      // false.
      if (m_bEnableComboBoxCnaged)
      {
        XmlNode node = ((null == treeViewMenus.SelectedNode) ? null : treeViewMenus.SelectedNode.Tag) as XmlNode;

        // Set the macro
        Guid guiidFile = Guid.Empty;
        Guid guidMacro = Guid.Empty;

        if (null != node)
        {
          Macro macro = comboBoxMacros.SelectedMacro;
          // Picking the inserted "Empty" entry or a macro without a file writes empty strings,
          // which blanks existing attributes but creates none.
          SetNodeAttribute(node, "macro_file", ((macro != null && macro.File != null) ? macro.File.ID.ToString() : String.Empty));
          SetNodeAttribute(node, "macro", ((macro != null && macro.File != null) ? macro.ID.ToString() : String.Empty));

          if (null != macro)
          {
            guiidFile = null == macro.File ? Guid.Empty : macro.File.ID;
            guidMacro = macro.ID;
          }
        }

        // With no macro, both Guids stay empty, so the icon falls back to the separator, menu or
        // blank key.
        AssignTreeNodeBitmap(treeViewMenus.SelectedNode, node, guiidFile, guidMacro, m_Writer);
      }
    }

        /// <summary>
        /// Sets node attribute.
        /// </summary>
        /// <param name="node">The XML node.</param>
        /// <param name="sAttr">The name of the attribute.</param>
        /// <param name="sValue">The value of the attribute.</param>
private void SetNodeAttribute(XmlNode node, string sAttr, string sValue)
{
  // A new attribute is created only for a non-empty value, while an existing one is always
  // overwritten. CreateAttribute uses m_XmlDoc, so the node must belong to that document to be
  // appended.
  var attr = null == node.Attributes ? null : node.Attributes.GetNamedItem(sAttr);
  if (null == attr && !string.IsNullOrEmpty(sValue) && node.Attributes != null)
  {
    XmlAttribute new_attr = m_XmlDoc.CreateAttribute(sAttr);
    attr = node.Attributes.Append(new_attr);
  }

  if (null != attr)
    attr.Value = sValue;
}

    private void AssignRhinoMenuBitmaps_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Only OK saves. The XML file is overwritten and then applied to the Rhino menus, and errors
      // are reported without cancelling the close.
      if (DialogResult == DialogResult.OK && null != m_XmlDoc)
      {
        try
        {
          m_XmlDoc.Save(FileName);
          Toolbars.ToolbarsPlugIn.ThePlugIn.RuiManager.AssignMacroBitmapsToRhinoMenus(FileName);
        }
        catch (Exception ex)
        {
          HostUtils.ExceptionReport(ex);
        }
      }
    }

    private void comboBoxFiles_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      m_File = comboBoxFiles.SelectedItem as RuiFile;
      // The flag is restored after the macro list is rebuilt, because Initialize and the insert at
      // index 0 can change the selection.
      bool bWriteBack = m_bEnableComboBoxCnaged;
      m_bEnableComboBoxCnaged = false;
      comboBoxMacros.Initialize(null == m_File ? null : m_File.Macros, false, Guid.Empty, Guid.Empty);
      // The localized "Empty" entry at index 0 gives the user a way to clear a node's macro.
      comboBoxMacros.Items.Insert(0, Localization.LocalizeString(@"Empty", 2));
      m_bEnableComboBoxCnaged = bWriteBack;
      // Once the write-back flag is set, the selected node's macro is shown again from its XML
      // without writing to it.
      if (bWriteBack)
        treeViewMenus_AfterSelect(treeViewMenus, null);
    }

    private void buttonLog_Click(object sender, EventArgs e)
    {
      // The log holds the initialization lines plus any lines written by bitmap assignments made
      // while editing.
      RichTextBoxForm.DisplayText(this, "Log File", m_Writer.ToString());
    }
  }
}

#pragma warning restore 1591
