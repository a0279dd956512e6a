#pragma warning disable 1591

namespace RhinoXmlUiDotNet
{
	partial class AssignRhinoMenuBitmaps
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// Build with Visual Studio and <b>do not</b> use the
		/// Windows Forms Designer when modifying this dialog!
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssignRhinoMenuBitmaps));
			this.treeViewMenus = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.comboBoxMacros = new global::Rhino.UI.Controls.MacroComboBox();
			this.labelMacro = new global::MIROZO.WinForms.RMAUISeparatorLabel();
			this.labelMenus = new global::MIROZO.WinForms.RMAUISeparatorLabel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelFiles = new global::MIROZO.WinForms.RMAUISeparatorLabel();
			this.comboBoxFiles = new System.Windows.Forms.ComboBox();
			this.buttonLog = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeViewMenus
			// 
			resources.ApplyResources(this.treeViewMenus, "treeViewMenus");
			this.treeViewMenus.HideSelection = false;
			this.treeViewMenus.ImageList = this.imageList1;
			this.treeViewMenus.Name = "treeViewMenus";
			this.treeViewMenus.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMenus_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			resources.ApplyResources(this.imageList1, "imageList1");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// comboBoxMacros
			// 
			resources.ApplyResources(this.comboBoxMacros, "comboBoxMacros");
			this.comboBoxMacros.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.comboBoxMacros.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMacros.FormattingEnabled = true;
			this.comboBoxMacros.Name = "comboBoxMacros";
			this.comboBoxMacros.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacros_SelectedIndexChanged);
			// 
			// labelMacro
			// 
			resources.ApplyResources(this.labelMacro, "labelMacro");
			this.labelMacro.Name = "labelMacro";
			this.labelMacro.RMAUI_UseSpecialColor = false;
			// 
			// labelMenus
			// 
			resources.ApplyResources(this.labelMenus, "labelMenus");
			this.labelMenus.Name = "labelMenus";
			this.labelMenus.RMAUI_UseSpecialColor = false;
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
			// labelFiles
			// 
			resources.ApplyResources(this.labelFiles, "labelFiles");
			this.labelFiles.Name = "labelFiles";
			this.labelFiles.RMAUI_UseSpecialColor = false;
			// 
			// comboBoxFiles
			// 
			resources.ApplyResources(this.comboBoxFiles, "comboBoxFiles");
			this.comboBoxFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFiles.FormattingEnabled = true;
			this.comboBoxFiles.Name = "comboBoxFiles";
			this.comboBoxFiles.SelectedIndexChanged += new System.EventHandler(this.comboBoxFiles_SelectedIndexChanged);
			// 
			// buttonLog
			// 
			resources.ApplyResources(this.buttonLog, "buttonLog");
			this.buttonLog.Name = "buttonLog";
			this.buttonLog.UseVisualStyleBackColor = true;
			this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
			// 
			// AssignRhinoMenuBitmaps
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonLog);
			this.Controls.Add(this.comboBoxFiles);
			this.Controls.Add(this.labelFiles);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.comboBoxMacros);
			this.Controls.Add(this.labelMacro);
			this.Controls.Add(this.treeViewMenus);
			this.Controls.Add(this.labelMenus);
			this.MinimizeBox = false;
			this.Name = "AssignRhinoMenuBitmaps";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AssignRhinoMenuBitmaps_FormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TreeView treeViewMenus;
		private global::MIROZO.WinForms.RMAUISeparatorLabel labelMenus;
		private global::MIROZO.WinForms.RMAUISeparatorLabel labelMacro;
		private global::Rhino.UI.Controls.MacroComboBox comboBoxMacros;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private global::MIROZO.WinForms.RMAUISeparatorLabel labelFiles;
		private System.Windows.Forms.ComboBox comboBoxFiles;
		private System.Windows.Forms.Button buttonLog;
	}
}

#pragma warning restore 1591
