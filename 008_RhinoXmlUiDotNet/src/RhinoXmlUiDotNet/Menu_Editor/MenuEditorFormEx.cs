/*
 * Modal dialog that hosts MenuEditorUserControl for one RUI file. Edit shows it and returns the
 * result. OnLoad fills the editor from the file, and closing with OK keeps the dialog open unless
 * the editor applies its changes.
 */
using System;
using System.Windows.Forms;

namespace RhinoXmlUiDotNet.Menu_Editor
{
    internal class MenuEditorFormEx : Form
    {
        protected Rhino.UI.RuiFile m_RuiFile;
        RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;
        protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;

        #region Designer Code
        System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private RhinoXmlUiDotNet.Menu_Editor.MenuEditorUserControl panelMenuEditor;
        private global::System.Windows.Forms.ToolTip toolTip1;
        #endregion

        /// <summary>
        /// A null parent falls back to Rhino's main window; the result is read before the form is
        /// disposed.
        /// </summary>
        public static DialogResult Edit(System.Windows.Forms.IWin32Window parent, Rhino.UI.RuiFile file)
        {
            if (null == parent)
                parent = Rhino.RhinoApp.MainWindow();

            MenuEditorFormEx form = new MenuEditorFormEx(file);
            form.ShowDialog(parent);
            DialogResult result = form.DialogResult;
            form.Dispose();
            return result;
        }

        MenuEditorFormEx()
        {        
            InitializeComponent();
        }

        public MenuEditorFormEx(Rhino.UI.RuiFile rui_file)
        {
            m_RuiFile = rui_file;

            InitializeComponent();

            // this is to take advantage of a dock property that
            // won't otherwise work
            panelMenuEditor.Width = ClientRectangle.Width;

            if (null == components)
                components = new System.ComponentModel.Container();

            // Both helpers get the components container, so the form's Dispose releases them along
            // with the tooltip.
            m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);
            m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_MENU_EDITOR", true, components);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad and is skipped in the designer, where no RUI file is loaded.
            if (!DesignMode)
                panelMenuEditor.LoadRuiFile(RuiFile);
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // If ApplyChanges returns false the close is cancelled and the dialog stays open;
            // Cancel or any other result closes it without applying anything.
            if (DialogResult == DialogResult.OK)
                e.Cancel = !panelMenuEditor.ApplyChanges();
        }
    
        public Rhino.UI.RuiFile RuiFile
        {
            get
            {
                return m_RuiFile;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MenuEditorFormEx));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelMenuEditor = new RhinoXmlUiDotNet.Menu_Editor.MenuEditorUserControl();
            this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panelMenuEditor
            // 
            this.panelMenuEditor.AllowDrop = true;
            resources.ApplyResources(this.panelMenuEditor, "panelMenuEditor");
            this.panelMenuEditor.IsModified = false;
            this.panelMenuEditor.Name = "panelMenuEditor";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // MenuEditorFormEx
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelMenuEditor);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonHelp);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MenuEditorFormEx";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
