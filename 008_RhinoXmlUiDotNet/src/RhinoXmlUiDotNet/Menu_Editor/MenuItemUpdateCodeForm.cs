/*
 * Builds a modal dialog that shows plug-in source code, in C# or C++, which registers an update
 * callback for one menu item of an RUI file and enables that item. Edit checks its arguments,
 * creates the form and calls InitializeEditor. InitializeEditor works out the file, menu and item
 * GUIDs and turns the menu captions into identifier suffixes. It then fills the text box through
 * SetCPPText or SetSharpText. From the dialog the user can copy the code to the clipboard or open
 * the help topic.
 */
using System;
using System.Windows.Forms;
using RhinoXmlUiDotNet.Menu_Editor;
using RhinoXmlUiDotNet;
using Rhino;
using Rhino.UI;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;
using Rhino.UI.Controls;
using Rhino.Runtime;

namespace RhinoXmlUiDotNet.Menu_Editor
{
    internal sealed class MenuItemUpdateCodeForm : Form
    {
        /// <summary>
        /// Throws on a null rui_file or item, and uses the Rhino main window when owner is null. An
        /// exception from building or showing the form is reported and Abort is returned, so
        /// callers can tell it apart from the OK that the Close button gives.
        /// </summary>
        internal static DialogResult Edit(IWin32Window owner, RuiFile rui_file, EditMenuItem item, bool bCPP)
        {
            if (rui_file == null)
                throw new ArgumentNullException("rui_file");
            if (item == null)
                throw new ArgumentNullException("item");

            try
            {
                MenuItemUpdateCodeForm form = new MenuItemUpdateCodeForm();
                form.InitializeEditor(rui_file, ref item, bCPP);
                if (owner == null)
                    owner = RhinoApp.MainWindow();
                DialogResult rc = form.ShowDialog(owner);
                form.Dispose();
                return rc;
            }
            catch (Exception ex)
            {
                HostUtils.ExceptionReport(ex);
            }
            return DialogResult.Abort;
        }
        readonly HelpComponent m_HelpComponent;
        readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;

        /// <summary>
        /// The help component links the dialog's topic and gives the code box and the clipboard
        /// button their own help requests. The components container must exist before the help and
        /// initialize components are handed it.
        /// </summary>
        private MenuItemUpdateCodeForm()
        {
            InitializeComponent();

            if (this.components == null)
                this.components = new System.ComponentModel.Container();

            m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(this.components, this);

            m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_MENU_EDITOR_PLUGIN_CODE", true, this.components);

            m_HelpComponent.AddHelpRequest(this.textBoxCode, "MENU_EDITOR_PLUGIN_CODE");
            m_HelpComponent.AddHelpRequest(this.buttonClipboard, "MENU_EDITOR_PLUGIN_CODE_COPY_TO_CLIPBOARD");
        }
        
        private void InitializeEditor(RuiFile rui_file, ref EditMenuItem item, bool bCPP)
        {
          // Only the C++ case changes the icon, picture, title and label; otherwise the C# image
          // and text set in InitializeComponent stay in place.
          if (bCPP)
          {
            Icon = RhinoXmlUiDotNet.Properties.Resources.CPlusPlusIcon;
            pictureBox1.Image = RhinoXmlUiDotNet.Properties.Resources.CPlusPlus;
            Text = Localization.LocalizeString("C++ Plug-in Code", 302);
            labelCodeType.Text = Localization.LocalizeString("C++ Menu item update code", 303);
          }

          m_RuiFile = rui_file;
          m_EditMenuItem = item;
          System.Guid idFile = (File == null) ? Guid.Empty : File.ID;
          SubMenuEditorUserControl menuOwningUiControl = item.Owner as SubMenuEditorUserControl;
          // The menu GUID comes from the SubMenuEditorUserControl that owns the item. If that is
          // empty and the owner's menus carry no file GUID, it falls back to the file's extended
          // top menu.
          System.Guid idMenu = (menuOwningUiControl == null || menuOwningUiControl.RhinoMenus == null) ? Guid.Empty : menuOwningUiControl.RhinoMenus.m_idMenu;
          if (idMenu == Guid.Empty && menuOwningUiControl != null && menuOwningUiControl.RhinoMenus != null && menuOwningUiControl.RhinoMenus.m_idFile == Guid.Empty && File != null)
            idMenu = File.ExtendRhinoMenus.ExtendRhinoMenusTopMenu.ID;

          string sMenu = (menuOwningUiControl == null || menuOwningUiControl.RhinoMenus == null) ? "" : menuOwningUiControl.RhinoMenus.m_sMenuString;
          sMenu = ConvertToVariableName(sMenu);
          string sMenuItem = item.RuiCreateMenu == null ? "" : item.RuiCreateMenu.m_sMenuString;
          sMenuItem = ConvertToVariableName(sMenuItem);

          // Prefers the RuiCreateMenu item GUID, but uses item.ID when there is no RuiCreateMenu
          // or its GUID is Guid.Empty.
          Guid idItem = item.RuiCreateMenu == null || Guid.Empty == item.RuiCreateMenu.m_idMenuItem ? item.ID : item.RuiCreateMenu.m_idMenuItem;

          if (bCPP)
            SetCPPText(idFile, idMenu, idItem, sMenu, sMenuItem);
          else
            SetSharpText(idFile, idMenu, idItem, sMenu, sMenuItem);

          // HideSelection is false on this box, so this puts the caret at the start with nothing
          // highlighted.
          this.textBoxCode.SelectionStart = 0;
          this.textBoxCode.SelectionLength = 0;
        }

        /// <summary>
        /// Keeps ASCII letters and digits and turns every other character into an underscore, so
        /// the length stays the same: "&amp;File Open" becomes "_File_Open", and "é" becomes "_".
        /// The result is only appended after prefixes such as m_idMenu, so an empty result or a
        /// leading digit still gives a valid identifier.
        /// </summary>
        string ConvertToVariableName(string sSource)
        {
          // Convert menu strings to Variable string
          string sDest = string.Empty;
          for (int i = 0; i < sSource.Length; i++)
          {
            char c = sSource[i];
            if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9'))
              sDest += c;
            else
              sDest += '_';
          }
          return sDest;
        }

        /// <summary>
        /// Each Guid is joined with its default hyphenated ToString form, and the menu suffixes
        /// name the fields and the handler, for example m_idItem_Open and OnUpdateMenuItem_Open.
        /// Lines end in \r\n so the multiline TextBox breaks them.
        /// </summary>
        private void SetSharpText(Guid idFile, Guid idMenu, Guid idItem, string sMenu, string sMenuItem)
        {
          textBoxCode.Text = "public class MyPlugIn : MIROZO.Rhino.MRhinoUtilityPlugIn\r\n" +
"{\r\n" +
"  public override int OnLoadPlugIn()\r\n" +
"  {\r\n" +
"    //Add this member to your derived MRhinoPlugIn classes OnLoad()\r\n" +
"    Rhino.UI.MRuiUpdateUi.RegisterMenuItem(m_idFile, m_idMenu" + sMenu + ", m_idItem" + sMenuItem + ", OnUpdateMenuItem" + sMenuItem + ");\r\n" +
"    // Your code....\r\n" +
"    return 1;\r\n" +
"  }\r\n" +
"\r\n" +
"  //Add these members to your derived MRhinoPlugIn class\r\n" +
"  Guid m_idFile = new Guid(\"" + idFile + "\");\r\n" +
"  Guid m_idMenu" + sMenu + " = new Guid(\"" + idMenu + "\");\r\n" +
"  Guid m_idItem" + sMenuItem + " = new Guid(\"" + idItem + "\");\r\n" +
"\r\n" +
"  //Add this method to your derived MRhinoPlugIn class\r\n" +
"  public void OnUpdateMenuItem" + sMenuItem + "(object sender, Rhino.UI.MRuiUpdateUi cmdui)\r\n" +
"  {\r\n" +
"    // Enable menu item\r\n" +
"    if (cmdui.MenuItemID == m_idItem" + sMenuItem + ")\r\n" +
"      cmdui.Enabled = true;\r\n" +
"  }\r\n" +
"}\r\n";
        }

        /// <summary>
        /// Each GUID is written once as a plain comment and once as a C++ struct initializer from
        /// GuidToCppStructString. The item field is named m_idMenuItem plus the suffix here, unlike
        /// m_idItem in the C# text.
        /// </summary>
        private void SetCPPText(Guid idFile, Guid idMenu, Guid idItem, string sMenu, string sMenuItem)
        {
          this.textBoxCode.Text = "public class MyPlugIn : CRhinoUtilityPlugIn\r\n" +
"{\r\n" +
"  //Add these members to your derived CRhinoPlugIn class\r\n" +
"  // " + idFile + "\r\n" +
"  static const UUID m_idFile = " + Rhino.UI.Controls.Internal.Utilities.GuidToCppStructString(idFile) + ";\r\n" +
"  // " + idMenu + "\r\n" +
"  static const UUID m_idMenu" + sMenu + " = " + Rhino.UI.Controls.Internal.Utilities.GuidToCppStructString(idMenu) + ";\r\n" +
"  // " + idItem + "\r\n" +
"  static const UUID m_idMenuItem" + sMenuItem + " = " + Rhino.UI.Controls.Internal.Utilities.GuidToCppStructString(idItem) + ";\r\n" +
"\r\n" +
"  CMyRuiOnUpdateMenuItems m_MyUpdateMenuItems;\r\n" +
"};\r\n" +
"\r\n" +
"class CMyRuiOnUpdateMenuItems : public CRuiOnUpdateMenuItems\r\n" +
"{\r\n" +
"public:\r\n" +
"  CMyRuiOnUpdateMenuItems()\r\n" +
"  {\r\n" +
"    //Register OnUpdateMenuItem callback for this item\r\n" +
"    RegisterMenuItem(m_idFile, m_idMenu" + sMenu + ", m_idMenuItem" + sMenuItem + ");\r\n" +
"  };\r\n" +
"  void OnUpdateMenuItem(CRuiUpdateUi& cmdui)\r\n" +
"  {\r\n" +
"    // Enable menu item\r\n" +
"    if (m_idMenuItem" + sMenuItem + " == cmdui.MenuItemUUID())\r\n" +
"      cmdui.Enable(true);\r\n" +
"  };\r\n" +
"};\r\n";
        }

        /// <summary>
        /// InitializeEditor always fills the box before the dialog is shown, so the text handed to
        /// Clipboard.SetText is never empty.
        /// </summary>
        private void buttonClipboard_Click(object sender, EventArgs e)
        {
          Clipboard.SetText(this.textBoxCode.Text);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Uses the same help ID that the constructor gives the HelpComponent.
            Rhino.UI.Help.HelpDictionary.Dictionary.DoHelp("IDH_MENU_EDITOR_PLUGIN_CODE");
        }

        /// <summary>
        /// m_RuiFile is set once, by InitializeEditor, and is read through this property.
        /// </summary>
        RuiFile File
        {
            get { return m_RuiFile; }
        }
        RuiFile m_RuiFile;
        EditMenuItem m_EditMenuItem;

        /// <summary>
        /// Disposing components also disposes the tooltip and anything that was given this
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// buttonClose has DialogResult OK and is the AcceptButton, so both Enter and the Close
        /// button end ShowDialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuItemUpdateCodeForm));
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelCodeType = new System.Windows.Forms.Label();
            this.buttonClipboard = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxCode
            // 
            resources.ApplyResources(this.textBoxCode, "textBoxCode");
            this.textBoxCode.HideSelection = false;
            this.textBoxCode.Name = "textBoxCode";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Image = global::RhinoXmlUiDotNet.Properties.Resources.help24x24;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RhinoXmlUiDotNet.Properties.Resources.CSharp;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelCodeType
            // 
            resources.ApplyResources(this.labelCodeType, "labelCodeType");
            this.labelCodeType.Name = "labelCodeType";
            // 
            // buttonClipboard
            // 
            resources.ApplyResources(this.buttonClipboard, "buttonClipboard");
            this.buttonClipboard.Image = global::RhinoXmlUiDotNet.Properties.Resources.copy24x24;
            this.buttonClipboard.Name = "buttonClipboard";
            this.toolTip1.SetToolTip(this.buttonClipboard, resources.GetString("buttonClipboard.ToolTip"));
            this.buttonClipboard.UseVisualStyleBackColor = true;
            this.buttonClipboard.Click += new System.EventHandler(this.buttonClipboard_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // MenuItemUpdateCodeForm
            // 
            this.AcceptButton = this.buttonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonClipboard);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelCodeType);
            this.Controls.Add(this.textBoxCode);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuItemUpdateCodeForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelCodeType;
        private System.Windows.Forms.Button buttonClipboard;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
