namespace RhinoXmlUiDotNet
{
  partial class ToolBarsUserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      
      System.ComponentModel.ComponentResourceManager resources = 
        new System.ComponentModel.ComponentResourceManager(typeof(ToolBarsUserControl));  

      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.textBoxFullPathToFile = new System.Windows.Forms.TextBox();
      this.listBoxFiles = new System.Windows.Forms.ListBox();
      this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ToolStripMenuItemCFileNew = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCFileClose = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCFileCloseAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolStripMenuItemCFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCFileSaveAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemMacroEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemMenuEditor = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolStripMenuItemCFileProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStripGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.ToolStripMenuItemNewGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemNewToolbar = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.ToolStripMenuItemDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemGroupProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileNew = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileClose = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileCloseAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemFileSave = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemFileSaveAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemFileProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemImportToolBars = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemExportGroups = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemToolbar = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemToolbarNew = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarToolStripMenuItemNewToolbar = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripMenuItemToolbarDelete = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemToolbarProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemEditCollection = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItemMacroLibrary = new System.Windows.Forms.ToolStripMenuItem();
      this.timerRefresh = new System.Windows.Forms.Timer(this.components);
      this.labelCollection = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.listViewToolBars = new ToolBarsAndGroupsListView();
      this.labelToolBarGroups = new MIROZO.WinForms.RMAUISeparatorLabel();

      ((System.ComponentModel.ISupportInitialize) (this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.contextMenuStripFile.SuspendLayout();
      this.contextMenuStripGroup.SuspendLayout();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout(); 

      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.textBoxFullPathToFile);
      this.splitContainer1.Panel1.Controls.Add(this.listBoxFiles);
      this.splitContainer1.Panel1.Controls.Add(this.labelCollection);
      this.splitContainer1.Panel2.Controls.Add(this.listViewToolBars);
      this.splitContainer1.Panel2.Controls.Add(this.labelToolBarGroups);
      this.splitContainer1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChildControlMouseEvents);
      resources.ApplyResources(this.textBoxFullPathToFile, "textBoxFullPathToFile");
      this.textBoxFullPathToFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBoxFullPathToFile.Name = "textBoxFullPathToFile";
      this.textBoxFullPathToFile.ReadOnly = true;
       
      resources.ApplyResources(this.listBoxFiles, "listBoxFiles");
      this.listBoxFiles.ContextMenuStrip = this.contextMenuStripFile;
      this.listBoxFiles.FormattingEnabled = true;
      this.listBoxFiles.Name = "listBoxFiles";
      this.listBoxFiles.SelectedIndexChanged += new System.EventHandler(this.listBoxFiles_SelectedIndexChanged);
      this.listBoxFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChildControlMouseEvents);
      
      this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCFileNew,
            this.ToolStripMenuItemCFileOpen,
            this.ToolStripMenuItemCFileClose,
            this.ToolStripMenuItemCFileCloseAll,
            this.toolStripSeparator5,
            this.ToolStripMenuItemCFileSave,
            this.ToolStripMenuItemCFileSaveAs,
            this.ToolStripMenuItemCFileSaveAll,
            this.toolStripSeparator7,
            this.toolStripMenuItemMacroEditor,
            this.toolStripMenuItemMenuEditor,
            this.toolStripSeparator6,
            this.ToolStripMenuItemCFileProperties});
      this.contextMenuStripFile.Name = "contextMenuStripFile";
      resources.ApplyResources(this.contextMenuStripFile, "contextMenuStripFile");
      this.contextMenuStripFile.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFile_Opening);
      
      this.ToolStripMenuItemCFileNew.Image = RhinoXmlUiDotNet.Properties.Resources.FileNew16x16;
      this.ToolStripMenuItemCFileNew.Name = "ToolStripMenuItemCFileNew";
      resources.ApplyResources(this.ToolStripMenuItemCFileNew, "ToolStripMenuItemCFileNew");
      this.ToolStripMenuItemCFileNew.Click += new System.EventHandler(this.ToolStripMenuItemCFileNew_Click);
      this.ToolStripMenuItemCFileOpen.Image = RhinoXmlUiDotNet.Properties.Resources.FileOpen16x16;
      this.ToolStripMenuItemCFileOpen.Name = "ToolStripMenuItemCFileOpen";
      resources.ApplyResources(this.ToolStripMenuItemCFileOpen, "ToolStripMenuItemCFileOpen");
      this.ToolStripMenuItemCFileOpen.Click += new System.EventHandler(this.ToolStripMenuItemCFileOpen_Click);
      this.ToolStripMenuItemCFileClose.Image = RhinoXmlUiDotNet.Properties.Resources.FileClose16x16;
      this.ToolStripMenuItemCFileClose.Name = "ToolStripMenuItemCFileClose";
      resources.ApplyResources(this.ToolStripMenuItemCFileClose, "ToolStripMenuItemCFileClose");
      this.ToolStripMenuItemCFileClose.Click += new System.EventHandler(this.ToolStripMenuItemCFileClose_Click);
      this.ToolStripMenuItemCFileCloseAll.Name = "ToolStripMenuItemCFileCloseAll";
      resources.ApplyResources(this.ToolStripMenuItemCFileCloseAll, "ToolStripMenuItemCFileCloseAll");
      this.ToolStripMenuItemCFileCloseAll.Click += new System.EventHandler(this.ToolStripMenuItemCFileCloseAll_Click);
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
      this.ToolStripMenuItemCFileSave.Image = RhinoXmlUiDotNet.Properties.Resources.FileSave16x16;
      this.ToolStripMenuItemCFileSave.Name = "ToolStripMenuItemCFileSave";
      resources.ApplyResources(this.ToolStripMenuItemCFileSave, "ToolStripMenuItemCFileSave");
      this.ToolStripMenuItemCFileSave.Click += new System.EventHandler(this.ToolStripMenuItemCFileSave_Click);
      this.ToolStripMenuItemCFileSaveAs.Image = RhinoXmlUiDotNet.Properties.Resources.FileSaveAs16x16;
      this.ToolStripMenuItemCFileSaveAs.Name = "ToolStripMenuItemCFileSaveAs";
      resources.ApplyResources(this.ToolStripMenuItemCFileSaveAs, "ToolStripMenuItemCFileSaveAs");
      this.ToolStripMenuItemCFileSaveAs.Click += new System.EventHandler(this.ToolStripMenuItemCFileSaveAs_Click);
      this.ToolStripMenuItemCFileSaveAll.Image = RhinoXmlUiDotNet.Properties.Resources.FileSaveAll16x16;
      this.ToolStripMenuItemCFileSaveAll.Name = "ToolStripMenuItemCFileSaveAll";
      resources.ApplyResources(this.ToolStripMenuItemCFileSaveAll, "ToolStripMenuItemCFileSaveAll");
      this.ToolStripMenuItemCFileSaveAll.Click += new System.EventHandler(this.ToolStripMenuItemCFileSaveAll_Click);

      this.toolStripSeparator7.Name = "toolStripSeparator7";
      resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
      this.toolStripMenuItemMacroEditor.Name = "toolStripMenuItemMacroEditor";
      resources.ApplyResources(this.toolStripMenuItemMacroEditor, "toolStripMenuItemMacroEditor");
      this.toolStripMenuItemMacroEditor.Click += new System.EventHandler(this.toolStripMenuItemMacroEditor_Click);
      this.toolStripMenuItemMenuEditor.Name = "toolStripMenuItemMenuEditor";
      resources.ApplyResources(this.toolStripMenuItemMenuEditor, "toolStripMenuItemMenuEditor");
      this.toolStripMenuItemMenuEditor.Click += new System.EventHandler(this.toolStripMenuItemMenuEditor_Click);

      this.toolStripSeparator6.Name = "toolStripSeparator6";
      resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
      this.ToolStripMenuItemCFileProperties.Image = RhinoXmlUiDotNet.Properties.Resources.FileProperties16x16;
      this.ToolStripMenuItemCFileProperties.Name = "ToolStripMenuItemCFileProperties";
      resources.ApplyResources(this.ToolStripMenuItemCFileProperties, "ToolStripMenuItemCFileProperties");
      this.ToolStripMenuItemCFileProperties.Click += new System.EventHandler(this.ToolStripMenuItemCFileProperties_Click);
      
      this.contextMenuStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewGroup,
            this.toolStripMenuItemNewToolbar,
            this.toolStripSeparator8,
            this.ToolStripMenuItemDeleteGroup,
            this.ToolStripMenuItemGroupProperties});
      this.contextMenuStripGroup.Name = "contextMenuStripGroup";
      resources.ApplyResources(this.contextMenuStripGroup, "contextMenuStripGroup");
      this.contextMenuStripGroup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGroup_Opening);
      
      this.ToolStripMenuItemNewGroup.Image = global::RhinoXmlUiDotNet.Properties.Resources.add;
      this.ToolStripMenuItemNewGroup.Name = "ToolStripMenuItemNewGroup";
      resources.ApplyResources(this.ToolStripMenuItemNewGroup, "ToolStripMenuItemNewGroup");
      this.ToolStripMenuItemNewGroup.Click += new System.EventHandler(this.ToolStripMenuItemNewGroup_Click);
      this.toolStripMenuItemNewToolbar.Name = "toolStripMenuItemNewToolbar";
      resources.ApplyResources(this.toolStripMenuItemNewToolbar, "toolStripMenuItemNewToolbar");
      this.toolStripMenuItemNewToolbar.Click += new System.EventHandler(this.toolbarToolStripMenuItemNewToolbar_Click);
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
      this.ToolStripMenuItemDeleteGroup.Image = global::RhinoXmlUiDotNet.Properties.Resources.delete;
      this.ToolStripMenuItemDeleteGroup.Name = "ToolStripMenuItemDeleteGroup";
      resources.ApplyResources(this.ToolStripMenuItemDeleteGroup, "ToolStripMenuItemDeleteGroup");
      this.ToolStripMenuItemDeleteGroup.Click += new System.EventHandler(this.ToolStripMenuItemDeleteGroup_Click);
      this.ToolStripMenuItemGroupProperties.Image = global::RhinoXmlUiDotNet.Properties.Resources.properties;
      this.ToolStripMenuItemGroupProperties.Name = "ToolStripMenuItemGroupProperties";
      resources.ApplyResources(this.ToolStripMenuItemGroupProperties, "ToolStripMenuItemGroupProperties");
      this.ToolStripMenuItemGroupProperties.Click += new System.EventHandler(this.ToolStripMenuItemGroupProperties_Click);
      
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemToolbar,
            this.toolStripMenuItemTools});
      resources.ApplyResources(this.menuStrip1, "menuStrip1");
      this.menuStrip1.Name = "menuStrip1";

      this.menuStrip1.MouseEnter += new System.EventHandler(On_MouseEnter);

      this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileNew,
            this.toolStripMenuItemFileOpen,
            this.toolStripMenuItemFileClose,
            this.toolStripMenuItemFileCloseAll,
            this.toolStripSeparator2,
            this.toolStripMenuItemFileSave,
            this.toolStripMenuItemFileSaveAs,
            this.toolStripMenuItemFileSaveAll,
            this.toolStripSeparator3,
            this.toolStripMenuItemFileProperties,
            this.toolStripSeparator1,
            this.toolStripMenuItemImportToolBars,
            this.toolStripMenuItemExportGroups});
      this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
      resources.ApplyResources(this.toolStripMenuItemFile, "toolStripMenuItemFile");
      this.toolStripMenuItemFile.DropDownClosed += new System.EventHandler(this.Menu_DropDownClosed);
      this.toolStripMenuItemFile.DropDownOpening += new System.EventHandler(this.toolStripMenuItemFile_DropDownOpening);
      this.toolStripMenuItemFile.MouseEnter += new System.EventHandler(this.Menu_MouseEnter);
      this.toolStripMenuItemFile.MouseHover += new System.EventHandler(this.Menu_MouseLeave);

      this.toolStripMenuItemFileNew.Image = RhinoXmlUiDotNet.Properties.Resources.FileNew16x16;
      this.toolStripMenuItemFileNew.Name = "toolStripMenuItemFileNew";
      resources.ApplyResources(this.toolStripMenuItemFileNew, "toolStripMenuItemFileNew");
      this.toolStripMenuItemFileNew.Click += new System.EventHandler(this.toolStripMenuItemFileNew_Click);
      this.toolStripMenuItemFileOpen.Image = RhinoXmlUiDotNet.Properties.Resources.FileOpen16x16;
      this.toolStripMenuItemFileOpen.Name = "toolStripMenuItemFileOpen";
      resources.ApplyResources(this.toolStripMenuItemFileOpen, "toolStripMenuItemFileOpen");
      this.toolStripMenuItemFileOpen.Click += new System.EventHandler(this.toolStripMenuItemFileOpen_Click);
      this.toolStripMenuItemFileClose.Image = RhinoXmlUiDotNet.Properties.Resources.FileClose16x16;
      this.toolStripMenuItemFileClose.Name = "toolStripMenuItemFileClose";
      resources.ApplyResources(this.toolStripMenuItemFileClose, "toolStripMenuItemFileClose");
      this.toolStripMenuItemFileClose.Click += new System.EventHandler(this.toolStripMenuItemFileClose_Click);
      this.toolStripMenuItemFileCloseAll.Name = "toolStripMenuItemFileCloseAll";
      resources.ApplyResources(this.toolStripMenuItemFileCloseAll, "toolStripMenuItemFileCloseAll");
      this.toolStripMenuItemFileCloseAll.Click += new System.EventHandler(this.toolStripMenuItemFileCloseAll_Click);
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
      this.toolStripMenuItemFileSave.Image = RhinoXmlUiDotNet.Properties.Resources.FileSave16x16;
      this.toolStripMenuItemFileSave.Name = "toolStripMenuItemFileSave";
      resources.ApplyResources(this.toolStripMenuItemFileSave, "toolStripMenuItemFileSave");
      this.toolStripMenuItemFileSave.Click += new System.EventHandler(this.toolStripMenuItemFileSave_Click);
      this.toolStripMenuItemFileSaveAs.Image = RhinoXmlUiDotNet.Properties.Resources.FileSaveAs16x16;
      this.toolStripMenuItemFileSaveAs.Name = "toolStripMenuItemFileSaveAs";
      resources.ApplyResources(this.toolStripMenuItemFileSaveAs, "toolStripMenuItemFileSaveAs");
      this.toolStripMenuItemFileSaveAs.Click += new System.EventHandler(this.toolStripMenuItemFileSaveAs_Click);
      this.toolStripMenuItemFileSaveAll.Image = RhinoXmlUiDotNet.Properties.Resources.FileSaveAll16x16;
      this.toolStripMenuItemFileSaveAll.Name = "toolStripMenuItemFileSaveAll";
      resources.ApplyResources(this.toolStripMenuItemFileSaveAll, "toolStripMenuItemFileSaveAll");
      this.toolStripMenuItemFileSaveAll.Click += new System.EventHandler(this.toolStripMenuItemFileSaveAll_Click);
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
      this.toolStripMenuItemFileProperties.Image = RhinoXmlUiDotNet.Properties.Resources.FileProperties16x16;
      this.toolStripMenuItemFileProperties.Name = "toolStripMenuItemFileProperties";
      resources.ApplyResources(this.toolStripMenuItemFileProperties, "toolStripMenuItemFileProperties");
      this.toolStripMenuItemFileProperties.Click += new System.EventHandler(this.toolStripMenuItemFileProperties_Click);
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripMenuItemImportToolBars.Image = RhinoXmlUiDotNet.Properties.Resources.ImportToolbars;
      this.toolStripMenuItemImportToolBars.Name = "toolStripMenuItemImportToolBars";
      resources.ApplyResources(this.toolStripMenuItemImportToolBars, "toolStripMenuItemImportToolBars");
      this.toolStripMenuItemImportToolBars.Click += new System.EventHandler(this.toolStripMenuItemImportToolBars_Click);
      this.toolStripMenuItemExportGroups.Image = RhinoXmlUiDotNet.Properties.Resources.ExportToolbars;
      this.toolStripMenuItemExportGroups.Name = "toolStripMenuItemExportGroups";
      resources.ApplyResources(this.toolStripMenuItemExportGroups, "toolStripMenuItemExportGroups");
      this.toolStripMenuItemExportGroups.Click += new System.EventHandler(this.toolStripMenuItemExportGroups_Click);
      this.toolStripMenuItemToolbar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolbarNew,
            this.toolbarToolStripMenuItemNewToolbar,
            this.toolStripSeparator9,
            this.toolStripMenuItemToolbarDelete,
            this.toolStripMenuItemToolbarProperties});
      this.toolStripMenuItemToolbar.Name = "toolStripMenuItemToolbar";
      resources.ApplyResources(this.toolStripMenuItemToolbar, "toolStripMenuItemToolbar");
      this.toolStripMenuItemToolbar.DropDownClosed += new System.EventHandler(this.Menu_DropDownClosed);
      this.toolStripMenuItemToolbar.DropDownOpening += new System.EventHandler(this.toolStripMenuItemToolbar_DropDownOpening);
      this.toolStripMenuItemToolbar.MouseEnter += new System.EventHandler(this.Menu_MouseEnter);
      this.toolStripMenuItemToolbar.MouseHover += new System.EventHandler(this.Menu_MouseLeave);

      this.toolStripMenuItemToolbarNew.Image = global::RhinoXmlUiDotNet.Properties.Resources.add;
      this.toolStripMenuItemToolbarNew.Name = "toolStripMenuItemToolbarNew";
      resources.ApplyResources(this.toolStripMenuItemToolbarNew, "toolStripMenuItemToolbarNew");
      this.toolStripMenuItemToolbarNew.Click += new System.EventHandler(this.toolStripMenuItemToolbarNew_Click);
      this.toolbarToolStripMenuItemNewToolbar.Name = "toolbarToolStripMenuItemNewToolbar";
      resources.ApplyResources(this.toolbarToolStripMenuItemNewToolbar, "toolbarToolStripMenuItemNewToolbar");
      this.toolbarToolStripMenuItemNewToolbar.Click += new System.EventHandler(this.toolbarToolStripMenuItemNewToolbar_Click);
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
      this.toolStripMenuItemToolbarDelete.Image = global::RhinoXmlUiDotNet.Properties.Resources.delete;
      this.toolStripMenuItemToolbarDelete.Name = "toolStripMenuItemToolbarDelete";
      resources.ApplyResources(this.toolStripMenuItemToolbarDelete, "toolStripMenuItemToolbarDelete");
      this.toolStripMenuItemToolbarDelete.Click += new System.EventHandler(this.toolStripMenuItemToolbarDelete_Click);
      this.toolStripMenuItemToolbarProperties.Image = global::RhinoXmlUiDotNet.Properties.Resources.properties;
      this.toolStripMenuItemToolbarProperties.Name = "toolStripMenuItemToolbarProperties";
      resources.ApplyResources(this.toolStripMenuItemToolbarProperties, "toolStripMenuItemToolbarProperties");
      this.toolStripMenuItemToolbarProperties.Click += new System.EventHandler(this.toolStripMenuItemToolbarProperties_Click);

      this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEditCollection,
            this.toolStripMenuItemMacroLibrary});
      this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
      resources.ApplyResources(this.toolStripMenuItemTools, "toolStripMenuItemTools");
      this.toolStripMenuItemTools.DropDownClosed += new System.EventHandler(this.Menu_DropDownClosed);
      this.toolStripMenuItemTools.DropDownOpening += new System.EventHandler(this.toolStripMenuItemTools_DropDownOpening);
      this.toolStripMenuItemTools.MouseEnter += new System.EventHandler(this.Menu_MouseEnter);
      this.toolStripMenuItemTools.MouseHover += new System.EventHandler(this.Menu_MouseLeave);

      this.toolStripMenuItemEditCollection.Name = "toolStripMenuItemEditCollection";
      resources.ApplyResources(this.toolStripMenuItemEditCollection, "toolStripMenuItemEditCollection");
      this.toolStripMenuItemEditCollection.Click += new System.EventHandler(this.toolStripMenuItemEditCollection_Click);
      this.toolStripMenuItemMacroLibrary.Name = "toolStripMenuItemMacroLibrary";
      resources.ApplyResources(this.toolStripMenuItemMacroLibrary, "toolStripMenuItemMacroLibrary");
      this.toolStripMenuItemMacroLibrary.Click += new System.EventHandler(this.toolStripMenuItemMacroLibrary_Click);
      
      
      this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
      
      // 
      // labelCollection
      // 
      resources.ApplyResources(this.labelCollection, "labelCollection");
      this.labelCollection.AutoSizeMinimumWidth = true;
      this.labelCollection.Name = "labelCollection";
      this.labelCollection.RMAUI_UseSpecialColor = false;

      resources.ApplyResources(this.listViewToolBars, "listViewToolBars");
      this.listViewToolBars.ContextMenuStrip = this.contextMenuStripGroup;
      this.listViewToolBars.FullRowSelect = true;
      this.listViewToolBars.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.listViewToolBars.HideSelection = false;
      this.listViewToolBars.MouseClickAction = ToolBarsAndGroupsListView.MouseClickActionType.ToggleVisibleState;
      this.listViewToolBars.MouseOverSelect = false;
      this.listViewToolBars.MultiSelect = false;
      this.listViewToolBars.Name = "listViewToolBars";
      this.listViewToolBars.OwnerDraw = true;
      this.listViewToolBars.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.listViewToolBars.UseCompatibleStateImageBehavior = false;
      this.listViewToolBars.View = System.Windows.Forms.View.Details;

      this.listViewToolBars.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewToolBars_ItemSelectionChanged);

      this.listViewToolBars.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewToolBars_KeyDown);
      
      this.listViewToolBars.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChildControlMouseEvents);
      this.listViewToolBars.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChildControlMouseEvents);
      // 
      // labelToolBarGroups
      // 
      resources.ApplyResources(this.labelToolBarGroups, "labelToolBarGroups");
      this.labelToolBarGroups.AutoSizeMinimumWidth = true;
      this.labelToolBarGroups.Name = "labelToolBarGroups";
      this.labelToolBarGroups.RMAUI_UseSpecialColor = false;
      
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

      this.Controls.Add(this.menuStrip1);
      this.Controls.Add(this.splitContainer1);
      this.Name = "ToolBarsUserControl";
      this.SizeChanged += new System.EventHandler(this.ChildControlEvents);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChildControlMouseEvents);

      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.contextMenuStripFile.ResumeLayout(false);
      this.contextMenuStripGroup.ResumeLayout(false);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ListBox listBoxFiles;
    private MIROZO.WinForms.RMAUISeparatorLabel labelCollection;
    private ToolBarsAndGroupsListView listViewToolBars;
    private MIROZO.WinForms.RMAUISeparatorLabel labelToolBarGroups;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileNew;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileOpen;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileClose;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileCloseAll;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSave;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSaveAs;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileSaveAll;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileProperties;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImportToolBars;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportGroups;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolbar;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolbarNew;
    private System.Windows.Forms.ToolStripMenuItem toolbarToolStripMenuItemNewToolbar;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolbarDelete;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolbarProperties;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTools;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditCollection;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMacroLibrary;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripGroup;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewGroup;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewToolbar;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeleteGroup;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGroupProperties;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileNew;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileOpen;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileClose;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileCloseAll;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileSave;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileSaveAs;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileSaveAll;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMacroEditor;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMenuEditor;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCFileProperties;
    private System.Windows.Forms.Timer timerRefresh;
    private System.Windows.Forms.TextBox textBoxFullPathToFile;
  }
}
