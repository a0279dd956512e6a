using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RhinoXmlUiDotNet.InsertCommand
{
  internal class InsertFileOptionsForm : System.Windows.Forms.Form
  {
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
        if (null != CommandArgs)
          CommandArgs.Dispose();
      }
      if (null != CommandArgs)
        CommandArgs.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertFileOptionsForm));
      this.radioButtonEmbed = new System.Windows.Forms.RadioButton();
      this.radioButtonLink = new System.Windows.Forms.RadioButton();
      this.checkBoxReadLinked = new System.Windows.Forms.CheckBox();
      this.radioButtonLayerActive = new System.Windows.Forms.RadioButton();
      this.radioButtonLayerReference = new System.Windows.Forms.RadioButton();
      this.radioButtonEmbeddedAllowUpdate = new System.Windows.Forms.RadioButton();
      this.tableLayoutPanelUpdateType = new System.Windows.Forms.TableLayoutPanel();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
      this.tableLayoutPanelLayerStyle = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.labelUrl = new System.Windows.Forms.Label();
      this.labelHyperLink = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelDescription = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelLayerStyle = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelUpdateType = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.rmauiSeparatorLabel1 = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.labelExternalFile = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelUrlDescription = new System.Windows.Forms.Label();
      this.textBoxUrlDescription = new System.Windows.Forms.TextBox();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.richTextBoxUrl = new System.Windows.Forms.RichTextBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanelUpdateType.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
      this.tableLayoutPanelLayerStyle.SuspendLayout();
      this.tableLayoutPanelMain.SuspendLayout();
      this.tableLayoutPanelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // radioButtonEmbed
      // 
      resources.ApplyResources(this.radioButtonEmbed, "radioButtonEmbed");
      this.radioButtonEmbed.Checked = true;
      this.radioButtonEmbed.Name = "radioButtonEmbed";
      this.radioButtonEmbed.TabStop = true;
      this.radioButtonEmbed.UseVisualStyleBackColor = true;
      this.radioButtonEmbed.CheckedChanged += new System.EventHandler(this.radioButtonUpdateType_CheckedChanged);
      // 
      // radioButtonLink
      // 
      resources.ApplyResources(this.radioButtonLink, "radioButtonLink");
      this.radioButtonLink.Name = "radioButtonLink";
      this.radioButtonLink.UseVisualStyleBackColor = true;
      this.radioButtonLink.CheckedChanged += new System.EventHandler(this.radioButtonUpdateType_CheckedChanged);
      // 
      // checkBoxReadLinked
      // 
      resources.ApplyResources(this.checkBoxReadLinked, "checkBoxReadLinked");
      this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxReadLinked, 2);
      this.checkBoxReadLinked.Name = "checkBoxReadLinked";
      this.toolTip1.SetToolTip(this.checkBoxReadLinked, resources.GetString("checkBoxReadLinked.ToolTip"));
      // 
      // radioButtonLayerActive
      // 
      resources.ApplyResources(this.radioButtonLayerActive, "radioButtonLayerActive");
      this.radioButtonLayerActive.Name = "radioButtonLayerActive";
      this.radioButtonLayerActive.UseVisualStyleBackColor = true;
      this.radioButtonLayerActive.CheckedChanged += new System.EventHandler(this.radioButtonLayerMode_CheckedChanged);
      // 
      // radioButtonLayerReference
      // 
      resources.ApplyResources(this.radioButtonLayerReference, "radioButtonLayerReference");
      this.radioButtonLayerReference.Checked = true;
      this.radioButtonLayerReference.Name = "radioButtonLayerReference";
      this.radioButtonLayerReference.TabStop = true;
      this.radioButtonLayerReference.UseVisualStyleBackColor = true;
      this.radioButtonLayerReference.CheckedChanged += new System.EventHandler(this.radioButtonLayerMode_CheckedChanged);
      // 
      // radioButtonEmbeddedAllowUpdate
      // 
      resources.ApplyResources(this.radioButtonEmbeddedAllowUpdate, "radioButtonEmbeddedAllowUpdate");
      this.radioButtonEmbeddedAllowUpdate.Name = "radioButtonEmbeddedAllowUpdate";
      this.radioButtonEmbeddedAllowUpdate.TabStop = true;
      this.radioButtonEmbeddedAllowUpdate.UseVisualStyleBackColor = true;
      this.radioButtonEmbeddedAllowUpdate.CheckedChanged += new System.EventHandler(this.radioButtonUpdateType_CheckedChanged);
      // 
      // tableLayoutPanelUpdateType
      // 
      resources.ApplyResources(this.tableLayoutPanelUpdateType, "tableLayoutPanelUpdateType");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelUpdateType, 3);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonEmbeddedAllowUpdate, 0, 1);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonEmbed, 0, 0);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonLink, 0, 2);
      this.tableLayoutPanelUpdateType.Name = "tableLayoutPanelUpdateType";
      // 
      // textBoxName
      // 
      resources.ApplyResources(this.textBoxName, "textBoxName");
      this.textBoxName.Name = "textBoxName";
      // 
      // pictureBoxPreview
      // 
      this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
      this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBoxPreview.Name = "pictureBoxPreview";
      this.pictureBoxPreview.TabStop = false;
      this.pictureBoxPreview.SizeChanged += new System.EventHandler(this.pictureBoxPreview_SizeChanged);
      // 
      // tableLayoutPanelLayerStyle
      // 
      resources.ApplyResources(this.tableLayoutPanelLayerStyle, "tableLayoutPanelLayerStyle");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelLayerStyle, 3);
      this.tableLayoutPanelLayerStyle.Controls.Add(this.radioButtonLayerActive, 0, 0);
      this.tableLayoutPanelLayerStyle.Controls.Add(this.radioButtonLayerReference, 0, 1);
      this.tableLayoutPanelLayerStyle.Name = "tableLayoutPanelLayerStyle";
      // 
      // tableLayoutPanelMain
      // 
      resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
      this.tableLayoutPanelMain.Controls.Add(this.labelHyperLink, 0, 10);
      this.tableLayoutPanelMain.Controls.Add(this.labelDescription, 0, 8);
      this.tableLayoutPanelMain.Controls.Add(this.labelLayerStyle, 0, 6);
      this.tableLayoutPanelMain.Controls.Add(this.labelUpdateType, 0, 4);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxName, 0, 1);
      this.tableLayoutPanelMain.Controls.Add(this.rmauiSeparatorLabel1, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.pictureBoxPreview, 3, 0);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 13);
      this.tableLayoutPanelMain.Controls.Add(this.labelExternalFile, 0, 2);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelUpdateType, 1, 5);
      this.tableLayoutPanelMain.Controls.Add(this.checkBoxReadLinked, 1, 3);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelLayerStyle, 1, 7);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxDescription, 1, 9);
      this.tableLayoutPanelMain.Controls.Add(this.labelUrlDescription, 1, 12);
      this.tableLayoutPanelMain.Controls.Add(this.labelUrl, 1, 11);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxUrlDescription, 2, 12);
      this.tableLayoutPanelMain.Controls.Add(this.richTextBoxUrl, 2, 11);
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxName, 3);
      this.tableLayoutPanelMain.SetRowSpan(this.pictureBoxPreview, 5);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      // 
      // labelUrl
      // 
      resources.ApplyResources(this.labelUrl, "labelUrl");
      this.labelUrl.Name = "labelUrl";
      // 
      // labelHyperLink
      // 
      resources.ApplyResources(this.labelHyperLink, "labelHyperLink");
      this.labelHyperLink.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelHyperLink, 4);
      this.labelHyperLink.Name = "labelHyperLink";
      this.labelHyperLink.RMAUI_UseSpecialColor = false;
      // 
      // labelDescription
      // 
      resources.ApplyResources(this.labelDescription, "labelDescription");
      this.labelDescription.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelDescription, 5);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.RMAUI_UseSpecialColor = false;
      // 
      // labelLayerStyle
      // 
      resources.ApplyResources(this.labelLayerStyle, "labelLayerStyle");
      this.labelLayerStyle.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelLayerStyle, 4);
      this.labelLayerStyle.Name = "labelLayerStyle";
      this.labelLayerStyle.RMAUI_UseSpecialColor = false;
      // 
      // labelUpdateType
      // 
      resources.ApplyResources(this.labelUpdateType, "labelUpdateType");
      this.labelUpdateType.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelUpdateType, 3);
      this.labelUpdateType.Name = "labelUpdateType";
      this.labelUpdateType.RMAUI_UseSpecialColor = false;
      // 
      // rmauiSeparatorLabel1
      // 
      resources.ApplyResources(this.rmauiSeparatorLabel1, "rmauiSeparatorLabel1");
      this.rmauiSeparatorLabel1.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.rmauiSeparatorLabel1, 3);
      this.rmauiSeparatorLabel1.Name = "rmauiSeparatorLabel1";
      this.rmauiSeparatorLabel1.RMAUI_UseSpecialColor = false;
      // 
      // tableLayoutPanelButtons
      // 
      resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelButtons, 4);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 0);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 0);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 0);
      this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // labelExternalFile
      // 
      resources.ApplyResources(this.labelExternalFile, "labelExternalFile");
      this.labelExternalFile.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelExternalFile, 3);
      this.labelExternalFile.Name = "labelExternalFile";
      this.labelExternalFile.RMAUI_UseSpecialColor = false;
      // 
      // labelUrlDescription
      // 
      resources.ApplyResources(this.labelUrlDescription, "labelUrlDescription");
      this.labelUrlDescription.Name = "labelUrlDescription";
      // 
      // textBoxUrlDescription
      // 
      resources.ApplyResources(this.textBoxUrlDescription, "textBoxUrlDescription");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxUrlDescription, 2);
      this.textBoxUrlDescription.Name = "textBoxUrlDescription";
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.AcceptsReturn = true;
      resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxDescription, 3);
      this.textBoxDescription.Name = "textBoxDescription";
      // 
      // richTextBoxUrl
      // 
      resources.ApplyResources(this.richTextBoxUrl, "richTextBoxUrl");
      this.tableLayoutPanelMain.SetColumnSpan(this.richTextBoxUrl, 2);
      this.richTextBoxUrl.Name = "richTextBoxUrl";
      this.richTextBoxUrl.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxUrl_LinkClicked);
      // 
      // InsertFileOptionsForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "InsertFileOptionsForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InsertFileOptionsForm_FormClosing);
      this.Load += new EventHandler(this.InsertFileOptionsForm_Load);
      this.tableLayoutPanelUpdateType.ResumeLayout(false);
      this.tableLayoutPanelUpdateType.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
      this.tableLayoutPanelLayerStyle.ResumeLayout(false);
      this.tableLayoutPanelLayerStyle.PerformLayout();
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      this.tableLayoutPanelButtons.ResumeLayout(false);
      this.tableLayoutPanelButtons.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.RadioButton radioButtonEmbed;
    private System.Windows.Forms.RadioButton radioButtonLink;
    private System.Windows.Forms.CheckBox checkBoxReadLinked;
    private System.Windows.Forms.RadioButton radioButtonLayerActive;
    private System.Windows.Forms.RadioButton radioButtonLayerReference;
    private MIROZO.WinForms.RMAUISeparatorLabel labelLayerStyle;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUpdateType;
    private System.Windows.Forms.RadioButton radioButtonEmbeddedAllowUpdate;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLayerStyle;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.PictureBox pictureBoxPreview;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
    private MIROZO.WinForms.RMAUISeparatorLabel rmauiSeparatorLabel1;
    private MIROZO.WinForms.RMAUISeparatorLabel labelUpdateType;
    private MIROZO.WinForms.RMAUISeparatorLabel labelExternalFile;
    private MIROZO.WinForms.RMAUISeparatorLabel labelDescription;
    private MIROZO.WinForms.RMAUISeparatorLabel labelHyperLink;
    private System.Windows.Forms.Label labelUrlDescription;
    private System.Windows.Forms.Label labelUrl;
    private System.Windows.Forms.TextBox textBoxUrlDescription;
    private System.Windows.Forms.TextBox textBoxDescription;
    private System.Windows.Forms.RichTextBox richTextBoxUrl;

    private readonly Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    private readonly RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;

    private readonly Rhino.DocObjects.InstanceDefinition[] ExistingInstanceDefinitions;
    public readonly InsertCommandArgs CommandArgs;


    public InsertFileOptionsForm(String sourceArchive, MIROZO.UI.InsertCommand.MRuiInsertCommandArgs insertCommandArgs)
      : base()
    {
      CommandArgs = new InsertCommandArgs(insertCommandArgs);
      CommandArgs.DocumentId = insertCommandArgs.DocumentId;

      CommandArgs.LayerStyle = CommandArgs.Defaults.LayerStyle;

      ExistingInstanceDefinitions = CommandArgs.InstanceDefintionsFromFileName(sourceArchive);
      Rhino.DocObjects.InstanceDefinition idef;
      String blockName;
      CommandArgs.BlockNameFromFileName(sourceArchive, ExistingInstanceDefinitions, out blockName, out idef);

      if (null != idef)
        CommandArgs.FromInstanceDefinition(idef);
      else if (ExistingInstanceDefinitions.Length > 0)
        CommandArgs.FromInstanceDefinition(ExistingInstanceDefinitions[0]);

      CommandArgs.BlockName = blockName;
      CommandArgs.BlockId = System.Guid.Empty;

      CommandArgs.InsertSourceArchive = true;
      CommandArgs.SourceArchive = sourceArchive;
      InitializeComponent();
      richTextBoxUrl.MinimumSize = new Size(textBoxUrlDescription.Height, textBoxUrlDescription.Height);

      m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);
      m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(
        this, "IDH_INSERT_COMMAND", true, components);
    }

    private void InsertFileOptionsForm_Load(object sender, EventArgs e)
    {
      if (String.IsNullOrWhiteSpace(CommandArgs.BlockName) && null != CommandArgs.Document)
        CommandArgs.BlockName = CommandArgs.Document.InstanceDefinitions.GetUnusedInstanceDefinitionName();
      textBoxName.Text = CommandArgs.BlockName;

      if (CommandArgs.UpdateType == Rhino.DocObjects.InstanceDefinitionUpdateType.LinkedAndEmbedded)
        radioButtonEmbeddedAllowUpdate.Checked = true;
      else if (CommandArgs.UpdateType == Rhino.DocObjects.InstanceDefinitionUpdateType.Linked)
        radioButtonLink.Checked = true;
      else
        radioButtonEmbed.Checked = true;

      checkBoxReadLinked.Checked = !CommandArgs.SkipNestedLinkedDefinitions;
      textBoxDescription.Text = CommandArgs.BlockDescription;
      textBoxUrlDescription.Text = CommandArgs.UrlDescription;
      richTextBoxUrl.Text = CommandArgs.Url;
      radioButtonUpdateType_CheckedChanged(radioButtonLink, EventArgs.Empty);
    }


    private void SetPreviewImage()
    {
      if (null != CommandArgs)
        pictureBoxPreview.BackgroundImage = CommandArgs.GetPreviewBitmap(Rhino.Display.DefinedViewportProjection.Perspective, Rhino.DocObjects.DisplayMode.RenderPreview, pictureBoxPreview.ClientRectangle.Size);
    }


    private void InvalidValueMessageBox(String message, Control ctrl)
    {
      System.Windows.Forms.MessageBox.Show(
        this, message,
        Rhino.UI.Localization.LocalizeString("Invalid Insert Value", 416),
        System.Windows.Forms.MessageBoxButtons.OK,
        System.Windows.Forms.MessageBoxIcon.Warning);
      if (null != ctrl)
      {
        ctrl.Select();
        ctrl.Focus();
      }
    }


    private void InsertFileOptionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        String blockName = textBoxName.Text.Trim();

        if (String.IsNullOrWhiteSpace(blockName))
        {
          InvalidValueMessageBox(Rhino.UI.Localization.LocalizeString("Please enter a block name to insert", 417), textBoxName);
          e.Cancel = true;
          return;
        }
        CommandArgs.BlockName = blockName;

        if (radioButtonEmbeddedAllowUpdate.Checked)
          CommandArgs.UpdateType = Rhino.DocObjects.InstanceDefinitionUpdateType.LinkedAndEmbedded;
        else if (radioButtonLink.Checked)
          CommandArgs.UpdateType = Rhino.DocObjects.InstanceDefinitionUpdateType.Linked;
        else
          CommandArgs.UpdateType = Rhino.DocObjects.InstanceDefinitionUpdateType.Static;

        CommandArgs.SkipNestedLinkedDefinitions = !radioButtonEmbed.Checked && !checkBoxReadLinked.Checked;

        if (CommandArgs.UpdateType == Rhino.DocObjects.InstanceDefinitionUpdateType.Linked)
          CommandArgs.LayerStyle = radioButtonLayerReference.Checked ?
            Rhino.DocObjects.InstanceDefinitionLayerStyle.Reference :
            Rhino.DocObjects.InstanceDefinitionLayerStyle.Active;
        else
          CommandArgs.LayerStyle = Rhino.DocObjects.InstanceDefinitionLayerStyle.None;

        CommandArgs.BlockDescription = textBoxDescription.Text;
        CommandArgs.UrlDescription = textBoxUrlDescription.Text;
        CommandArgs.Url = richTextBoxUrl.Text;

        if (ExistingInstanceDefinitions.Length > 0
          && CommandArgs.UpdateType == Rhino.DocObjects.InstanceDefinitionUpdateType.Linked
          || CommandArgs.UpdateType == Rhino.DocObjects.InstanceDefinitionUpdateType.LinkedAndEmbedded)
        {
          foreach (Rhino.DocObjects.InstanceDefinition match in ExistingInstanceDefinitions)
          {
            if (true == CommandArgs.FileNameOptionsMatch(match))
            {
              CommandArgs.FromInstanceDefinition(match);
              return;
            }
          }
        }

        CommandArgs.NeedToDisplayOptionsForm = false;
        Rhino.DocObjects.InstanceDefinition preExisting = CommandArgs.FindInstanceDefintion(CommandArgs.BlockName);

        if (null != preExisting)
        {
          String message = String.Format(Rhino.UI.Localization.LocalizeString("The \"{0}\" block definition already exists. Do you want to replace it?", 418), CommandArgs.BlockName);
          switch (System.Windows.Forms.MessageBox.Show(
            this, message,
            Rhino.UI.Localization.LocalizeString("Redefine Block", 419),
            System.Windows.Forms.MessageBoxButtons.YesNoCancel,
            System.Windows.Forms.MessageBoxIcon.Question,
            System.Windows.Forms.MessageBoxDefaultButton.Button2))
          {
          case System.Windows.Forms.DialogResult.No:
            e.Cancel = true;
            break;
          case System.Windows.Forms.DialogResult.Yes:
            CommandArgs.BlockId = preExisting.Id;
            break;
          default:
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            break;
          }
        }
      }
    }


    private void radioButtonUpdateType_CheckedChanged(object sender, EventArgs e)
    {
      bool bEnabled = radioButtonLink.Checked;
      labelLayerStyle.Enabled = tableLayoutPanelLayerStyle.Enabled = bEnabled;

      if (bEnabled)
      {
        if (Rhino.DocObjects.InstanceDefinitionLayerStyle.Active == CommandArgs.LayerStyle)
          radioButtonLayerActive.Checked = true;
        else
          radioButtonLayerReference.Checked = true;
      }
      else
        radioButtonLayerActive.Checked = true;
    }

    private void radioButtonLayerMode_CheckedChanged(object sender, EventArgs e)
    {
      if (tableLayoutPanelLayerStyle.Enabled)
      {
        CommandArgs.LayerStyle = radioButtonLayerReference.Checked ?
          Rhino.DocObjects.InstanceDefinitionLayerStyle.Reference :
          Rhino.DocObjects.InstanceDefinitionLayerStyle.Active;
      }
    }

    private void pictureBoxPreview_SizeChanged(object sender, EventArgs e)
    {
      SetPreviewImage();
    }

    private void richTextBoxUrl_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      InsertCommandArgs.RunUrl(richTextBoxUrl.Text.Trim());
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      Rhino.UI.Help.HelpDictionary.Dictionary.DoHelp("IDH_INSERT_COMMAND");
    }
  }
}
