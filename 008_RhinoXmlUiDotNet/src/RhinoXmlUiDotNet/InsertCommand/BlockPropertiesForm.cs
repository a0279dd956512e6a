/*
 * Shows a modal-style dialog for editing the properties of a block being inserted, using one
 * shared InsertCommandArgs object as both input and output. Load copies the args into the
 * controls. The update-type radio buttons then decide which file and layer-style controls are
 * enabled, and they refresh the preview. On close, the name and source file are checked only when
 * DialogResult is OK; a failed check cancels the close, and a passing one writes the control
 * values back into the args. The file button stores the picked path in the args as soon as it is
 * chosen, separately from the OK path.
 */
using System;
using System.Windows.Forms;

using Rhino;
using Rhino.DocObjects;
using Rhino.Display;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.UI.Help;

namespace RhinoXmlUiDotNet.InsertCommand
{
  internal sealed class BlockPropertiesForm : Form
  {
    /// <summary>
    /// Read on Load and written back only on a successful OK close, so the caller reads its results
    /// from this object after the dialog returns.
    /// </summary>
    public readonly InsertCommandArgs InsertCommandArgs;

    readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    readonly RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanelMain;
    private MIROZO.WinForms.RMAUISeparatorLabel labelName;
    private TextBox textBoxName;
    private MIROZO.WinForms.RMAUISeparatorLabel labelFileName;
    private MIROZO.WinForms.RMAUISeparatorLabel labelExternalFile;
    private Button buttonFile;
    private CheckBox checkBoxReadLinked;
    private MIROZO.WinForms.RMAUISeparatorLabel labelUpdateType;
    private TextBox textBoxSourceArchive;
    private TableLayoutPanel tableLayoutPanelUpdateType;
    private RadioButton radioButtonEmbed;
    private RadioButton radioButtonEmbeddedAllowUpdate;
    private RadioButton radioButtonLink;
    private MIROZO.WinForms.RMAUISeparatorLabel labelLayerStyle;
    private TableLayoutPanel tableLayoutPanelLayerStyle;
    private RadioButton radioButtonLayerActive;
    private RadioButton radioButtonLayerReference;
    private ToolTip toolTip;
    private MIROZO.WinForms.RMAUISeparatorLabel labelHyperLink;
    private MIROZO.WinForms.RMAUISeparatorLabel labelDescription;
    private Label labelUrlDescription;
    private Label labelUrl;
    private TextBox textBoxUrlDescription;
    private TableLayoutPanel tableLayoutPanelButtons;
    private Button buttonOK;
    private Button buttonCancel;
    private Button buttonHelp;
    private PictureBox pictureBoxPreview;
    private TextBox textBoxDescription;
    private RichTextBox richTextBoxUrl;

    public BlockPropertiesForm(InsertCommandArgs commandArgs)
    {
      InsertCommandArgs = commandArgs;

      InitializeComponent();

      // Keeps the URL box at least as tall, and as wide, as the URL description box's height.
      richTextBoxUrl.MinimumSize = new System.Drawing.Size(textBoxUrlDescription.Height, textBoxUrlDescription.Height);
      m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);
      m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_BLOCKMANAGER_COMMAND", true, components);
    }

    private void BlockPropertiesForm_Load(object sender, EventArgs e)
    {
      textBoxName.Text = InsertCommandArgs.BlockName;

      // Passes true so a preview is rendered on first show whatever the cached InsertSourceArchive
      // flag holds.
      SetPrviewImage(true);

      // Static blocks have no linked file, so the path box is shown empty for them.
      textBoxSourceArchive.Text = (InsertCommandArgs.UpdateType == InstanceDefinitionUpdateType.Static) ? String.Empty : InsertCommandArgs.SourceArchive;
      if (InsertCommandArgs.UpdateType == InstanceDefinitionUpdateType.LinkedAndEmbedded)
        radioButtonEmbeddedAllowUpdate.Checked = true;
      else if (InsertCommandArgs.UpdateType == InstanceDefinitionUpdateType.Linked)
        radioButtonLink.Checked = true;
      else
        radioButtonEmbed.Checked = true;
      checkBoxReadLinked.Checked = !InsertCommandArgs.SkipNestedLinkedDefinitions;

      textBoxDescription.Text = InsertCommandArgs.BlockDescription;
      textBoxUrlDescription.Text = InsertCommandArgs.UrlDescription;
      richTextBoxUrl.Text = InsertCommandArgs.Url;

      // CheckedChanged fires only when a value actually changes. Embed is already checked by the
      // designer, so loading a Static block would otherwise never run the handler; calling it here
      // syncs the dependent controls in every case.
      radioButtonUpdateType_CheckedChanged(radioButtonLink, EventArgs.Empty);
    }

    /// <summary>
    /// Falls back to a default caption when none is given, then moves focus to the offending
    /// control so the user can correct it.
    /// </summary>
    private void InvalidValueMessageBox(string message, string caption, Control ctrl)
    {
      if (String.IsNullOrWhiteSpace(caption))
        caption = Localization.LocalizeString("Invalid Block Property Value", 436);

      MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

      if (ctrl != null)
      {
        ctrl.Select();
        ctrl.Focus();
      }
    }

    /// <summary>
    /// Passes when no definition has the name, or when the match is the block being edited, so
    /// keeping the current name is accepted.
    /// </summary>
    private bool RenameBlockNewNameOkay(string newName)
    {
      if (String.IsNullOrWhiteSpace(newName))
      {
        InvalidValueMessageBox(Localization.LocalizeString("Block name can't be blank", 437), Localization.LocalizeString("Rename Block Error", 438), textBoxName);
        return false;
      }

      InstanceDefinition idef = InsertCommandArgs.Document.InstanceDefinitions.Find(newName, true);
      if (idef == null || idef.Id == InsertCommandArgs.BlockId)
        return true;

      InvalidValueMessageBox(Localization.LocalizeString("Block name in use, try a different name", 439), Localization.LocalizeString("Rename Block Error", 440), textBoxName);
      return false;
    }

    /// <summary>
    /// Embedded blocks need no file. Linked and linked-and-embedded blocks need a non-blank path in
    /// the args, not in the text box.
    /// </summary>
    private bool SourceArchiveOkay(string sourceArhive)
    {
      if (radioButtonEmbed.Checked)
        return true;

      bool rc = !String.IsNullOrWhiteSpace(sourceArhive);
      if (!rc)
        InvalidValueMessageBox(Localization.LocalizeString("File name can't be blank for linked or linked and embedded blocks", 441), Localization.LocalizeString("Link Block To File Error", 442), textBoxName);

      return rc;
    }

    /// <summary>
    /// Runs for every close, but validation and write-back happen only for OK. Setting e.Cancel
    /// keeps the dialog open with the user's edits intact.
    /// </summary>
    private void BlockPropertiesForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        // The name is trimmed before it is checked and stored, so " Door " is saved as "Door".
        string name = textBoxName.Text.Trim();
        if (!RenameBlockNewNameOkay(name) || !SourceArchiveOkay(InsertCommandArgs.SourceArchive))
        {
          e.Cancel = true;
          return;
        }

        InsertCommandArgs.BlockName = name;
        if (radioButtonEmbeddedAllowUpdate.Checked)
          InsertCommandArgs.UpdateType = InstanceDefinitionUpdateType.LinkedAndEmbedded;
        else if (radioButtonLink.Checked)
          InsertCommandArgs.UpdateType = InstanceDefinitionUpdateType.Linked;
        else
        {
          InsertCommandArgs.UpdateType = InstanceDefinitionUpdateType.Static;
          // An embedded block drops any path chosen earlier.
          InsertCommandArgs.SourceArchive = String.Empty;
        }

        // True only for a linked kind with the box unchecked; an embedded block always stores
        // false.
        InsertCommandArgs.SkipNestedLinkedDefinitions = !radioButtonEmbed.Checked && !checkBoxReadLinked.Checked;

        // Layer style applies only to Linked; the other update types store None.
        if (InsertCommandArgs.UpdateType == InstanceDefinitionUpdateType.Linked)
          InsertCommandArgs.LayerStyle = radioButtonLayerReference.Checked ? InstanceDefinitionLayerStyle.Reference : InstanceDefinitionLayerStyle.Active;
        else
          InsertCommandArgs.LayerStyle = InstanceDefinitionLayerStyle.None;

        InsertCommandArgs.BlockDescription = textBoxDescription.Text;
        InsertCommandArgs.UrlDescription = textBoxUrlDescription.Text;
        InsertCommandArgs.Url = richTextBoxUrl.Text;
      }
    }

    /// <summary>
    /// Shared by all three update-type buttons. Switching buttons raises CheckedChanged on both the
    /// one losing its check and the one gaining it, so this runs twice per switch and settles on
    /// the final state.
    /// </summary>
    private void radioButtonUpdateType_CheckedChanged(object sender, EventArgs e)
    {
      bool isLinked = radioButtonLink.Checked;
      labelLayerStyle.Enabled = tableLayoutPanelLayerStyle.Enabled = isLinked;

      bool forceBlockEmbed = radioButtonEmbed.Checked;
      buttonFile.Enabled = !forceBlockEmbed;
      // Leaving Embed restores the path from the args, because the text box was cleared while
      // Embed was on.
      textBoxSourceArchive.Text = forceBlockEmbed ? String.Empty : InsertCommandArgs.SourceArchive;

      if (isLinked)
      {
        if (InsertCommandArgs.LayerStyle == InstanceDefinitionLayerStyle.Active)
          radioButtonLayerActive.Checked = true;
        else
          radioButtonLayerReference.Checked = true;
      }
      else
        radioButtonLayerActive.Checked = true;

      labelExternalFile.Enabled = checkBoxReadLinked.Enabled = !forceBlockEmbed;

      // Passes false, so the preview is re-rendered only when the resolved insert-from-file flag
      // changes or no image exists yet.
      SetPrviewImage(false);
    }

    private void richTextBoxUrl_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      InsertCommand.InsertCommandArgs.RunUrl(richTextBoxUrl.Text.Trim());
    }

    private void SetPrviewImage(bool forceUpdate)
    {
      // The file is used for the preview only when the block is not embedded and the path names an
      // existing file. For example, Linked with a missing file gives false, so the preview is
      // drawn without the file.
      bool insertSourceArchive = !radioButtonEmbed.Checked && !String.IsNullOrWhiteSpace(InsertCommandArgs.SourceArchive);

      if (insertSourceArchive && (String.IsNullOrWhiteSpace(InsertCommandArgs.SourceArchive) || !System.IO.File.Exists(InsertCommandArgs.SourceArchive)))
        insertSourceArchive = false;

      if (pictureBoxPreview.BackgroundImage == null || forceUpdate || InsertCommandArgs.InsertSourceArchive != insertSourceArchive)
      {
        InsertCommandArgs.InsertSourceArchive = insertSourceArchive;
        pictureBoxPreview.BackgroundImage = InsertCommandArgs.GetPreviewBitmap(DefinedViewportProjection.Perspective, DisplayMode.Wireframe, pictureBoxPreview.ClientRectangle.Size);
      }
    }

    private void buttonFile_Click(object sender, EventArgs e)
    {
      string sourceFile = RhinoGet.GetFileName(GetFileNameMode.Attach, String.Empty, Localization.LocalizeString("Select Source Archive", 443), this);
      // A blank result, or the same path ignoring case, returns early and avoids a needless
      // re-render.
      if (String.IsNullOrWhiteSpace(sourceFile) || String.Compare(sourceFile, InsertCommandArgs.SourceArchive, StringComparison.InvariantCultureIgnoreCase) == 0)
        return;

      textBoxSourceArchive.Text = sourceFile;
      InsertCommandArgs.SourceArchive = sourceFile;
      // Forces a re-render, because a new file can change the preview even when the insert flag
      // stays the same.
      SetPrviewImage(true);
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      HelpDictionary.Dictionary.DoHelp("IDH_BLOCKMANAGER_COMMAND");
    }

    protected override void Dispose(bool disposing)
    {
      // The tool tip was created inside this container, so it is disposed along with it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. ApplyResources pulls text and layout from the form's resources;
    /// Embed and Layer Reference start out checked, and Load and FormClosing are wired up at the
    /// end.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockPropertiesForm));
      this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
      this.labelHyperLink = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelDescription = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelLayerStyle = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelExternalFile = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelFileName = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelName = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.checkBoxReadLinked = new System.Windows.Forms.CheckBox();
      this.labelUpdateType = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.buttonFile = new System.Windows.Forms.Button();
      this.textBoxSourceArchive = new System.Windows.Forms.TextBox();
      this.tableLayoutPanelUpdateType = new System.Windows.Forms.TableLayoutPanel();
      this.radioButtonLink = new System.Windows.Forms.RadioButton();
      this.radioButtonEmbed = new System.Windows.Forms.RadioButton();
      this.radioButtonEmbeddedAllowUpdate = new System.Windows.Forms.RadioButton();
      this.tableLayoutPanelLayerStyle = new System.Windows.Forms.TableLayoutPanel();
      this.radioButtonLayerReference = new System.Windows.Forms.RadioButton();
      this.radioButtonLayerActive = new System.Windows.Forms.RadioButton();
      this.labelUrlDescription = new System.Windows.Forms.Label();
      this.labelUrl = new System.Windows.Forms.Label();
      this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.textBoxUrlDescription = new System.Windows.Forms.TextBox();
      this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
      this.textBoxDescription = new System.Windows.Forms.TextBox();
      this.richTextBoxUrl = new System.Windows.Forms.RichTextBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanelMain.SuspendLayout();
      this.tableLayoutPanelUpdateType.SuspendLayout();
      this.tableLayoutPanelLayerStyle.SuspendLayout();
      this.tableLayoutPanelButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanelMain
      // 
      resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
      this.tableLayoutPanelMain.Controls.Add(this.labelHyperLink, 0, 12);
      this.tableLayoutPanelMain.Controls.Add(this.labelDescription, 0, 10);
      this.tableLayoutPanelMain.Controls.Add(this.labelLayerStyle, 0, 8);
      this.tableLayoutPanelMain.Controls.Add(this.labelExternalFile, 0, 4);
      this.tableLayoutPanelMain.Controls.Add(this.labelFileName, 0, 2);
      this.tableLayoutPanelMain.Controls.Add(this.labelName, 0, 0);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxName, 1, 1);
      this.tableLayoutPanelMain.Controls.Add(this.checkBoxReadLinked, 1, 5);
      this.tableLayoutPanelMain.Controls.Add(this.labelUpdateType, 0, 6);
      this.tableLayoutPanelMain.Controls.Add(this.buttonFile, 4, 3);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxSourceArchive, 1, 3);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelUpdateType, 1, 7);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelLayerStyle, 1, 9);
      this.tableLayoutPanelMain.Controls.Add(this.labelUrlDescription, 1, 13);
      this.tableLayoutPanelMain.Controls.Add(this.labelUrl, 1, 14);
      this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 15);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxUrlDescription, 2, 13);
      this.tableLayoutPanelMain.Controls.Add(this.pictureBoxPreview, 3, 0);
      this.tableLayoutPanelMain.Controls.Add(this.textBoxDescription, 1, 11);
      this.tableLayoutPanelMain.Controls.Add(this.richTextBoxUrl, 2, 14);
      this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
      // 
      // labelHyperLink
      // 
      resources.ApplyResources(this.labelHyperLink, "labelHyperLink");
      this.labelHyperLink.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelHyperLink, 5);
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
      this.tableLayoutPanelMain.SetColumnSpan(this.labelLayerStyle, 5);
      this.labelLayerStyle.Name = "labelLayerStyle";
      this.labelLayerStyle.RMAUI_UseSpecialColor = false;
      // 
      // labelExternalFile
      // 
      resources.ApplyResources(this.labelExternalFile, "labelExternalFile");
      this.labelExternalFile.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelExternalFile, 5);
      this.labelExternalFile.Name = "labelExternalFile";
      this.labelExternalFile.RMAUI_UseSpecialColor = false;
      // 
      // labelFileName
      // 
      resources.ApplyResources(this.labelFileName, "labelFileName");
      this.labelFileName.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelFileName, 5);
      this.labelFileName.Name = "labelFileName";
      this.labelFileName.RMAUI_UseSpecialColor = false;
      // 
      // labelName
      // 
      resources.ApplyResources(this.labelName, "labelName");
      this.labelName.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelName, 3);
      this.labelName.Name = "labelName";
      this.labelName.RMAUI_UseSpecialColor = false;
      // 
      // textBoxName
      // 
      resources.ApplyResources(this.textBoxName, "textBoxName");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxName, 2);
      this.textBoxName.Name = "textBoxName";
      // 
      // checkBoxReadLinked
      // 
      resources.ApplyResources(this.checkBoxReadLinked, "checkBoxReadLinked");
      this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxReadLinked, 4);
      this.checkBoxReadLinked.Name = "checkBoxReadLinked";
      this.checkBoxReadLinked.UseVisualStyleBackColor = true;
      // 
      // labelUpdateType
      // 
      resources.ApplyResources(this.labelUpdateType, "labelUpdateType");
      this.labelUpdateType.AutoSizeMinimumWidth = true;
      this.tableLayoutPanelMain.SetColumnSpan(this.labelUpdateType, 5);
      this.labelUpdateType.Name = "labelUpdateType";
      this.labelUpdateType.RMAUI_UseSpecialColor = false;
      // 
      // buttonFile
      // 
      resources.ApplyResources(this.buttonFile, "buttonFile");
      this.buttonFile.Image = global::RhinoXmlUiDotNet.Properties.Resources.FileOpen16x16;
      this.buttonFile.Name = "buttonFile";
      this.buttonFile.UseVisualStyleBackColor = true;
      this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
      // 
      // textBoxSourceArchive
      // 
      resources.ApplyResources(this.textBoxSourceArchive, "textBoxSourceArchive");
      this.textBoxSourceArchive.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxSourceArchive, 3);
      this.textBoxSourceArchive.Name = "textBoxSourceArchive";
      this.textBoxSourceArchive.ReadOnly = true;
      this.textBoxSourceArchive.TabStop = false;
      // 
      // tableLayoutPanelUpdateType
      // 
      resources.ApplyResources(this.tableLayoutPanelUpdateType, "tableLayoutPanelUpdateType");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelUpdateType, 4);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonLink, 0, 2);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonEmbed, 0, 0);
      this.tableLayoutPanelUpdateType.Controls.Add(this.radioButtonEmbeddedAllowUpdate, 0, 1);
      this.tableLayoutPanelUpdateType.Name = "tableLayoutPanelUpdateType";
      // 
      // radioButtonLink
      // 
      resources.ApplyResources(this.radioButtonLink, "radioButtonLink");
      this.radioButtonLink.Name = "radioButtonLink";
      this.radioButtonLink.UseVisualStyleBackColor = true;
      this.radioButtonLink.CheckedChanged += new System.EventHandler(this.radioButtonUpdateType_CheckedChanged);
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
      // radioButtonEmbeddedAllowUpdate
      // 
      resources.ApplyResources(this.radioButtonEmbeddedAllowUpdate, "radioButtonEmbeddedAllowUpdate");
      this.radioButtonEmbeddedAllowUpdate.Name = "radioButtonEmbeddedAllowUpdate";
      this.radioButtonEmbeddedAllowUpdate.TabStop = true;
      this.radioButtonEmbeddedAllowUpdate.UseVisualStyleBackColor = true;
      this.radioButtonEmbeddedAllowUpdate.CheckedChanged += new System.EventHandler(this.radioButtonUpdateType_CheckedChanged);
      // 
      // tableLayoutPanelLayerStyle
      // 
      resources.ApplyResources(this.tableLayoutPanelLayerStyle, "tableLayoutPanelLayerStyle");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelLayerStyle, 4);
      this.tableLayoutPanelLayerStyle.Controls.Add(this.radioButtonLayerReference, 0, 1);
      this.tableLayoutPanelLayerStyle.Controls.Add(this.radioButtonLayerActive, 0, 0);
      this.tableLayoutPanelLayerStyle.Name = "tableLayoutPanelLayerStyle";
      // 
      // radioButtonLayerReference
      // 
      resources.ApplyResources(this.radioButtonLayerReference, "radioButtonLayerReference");
      this.radioButtonLayerReference.Checked = true;
      this.radioButtonLayerReference.Name = "radioButtonLayerReference";
      this.radioButtonLayerReference.TabStop = true;
      this.radioButtonLayerReference.UseVisualStyleBackColor = true;
      // 
      // radioButtonLayerActive
      // 
      resources.ApplyResources(this.radioButtonLayerActive, "radioButtonLayerActive");
      this.radioButtonLayerActive.Name = "radioButtonLayerActive";
      this.radioButtonLayerActive.UseVisualStyleBackColor = true;
      // 
      // labelUrlDescription
      // 
      resources.ApplyResources(this.labelUrlDescription, "labelUrlDescription");
      this.labelUrlDescription.Name = "labelUrlDescription";
      // 
      // labelUrl
      // 
      resources.ApplyResources(this.labelUrl, "labelUrl");
      this.labelUrl.Name = "labelUrl";
      // 
      // tableLayoutPanelButtons
      // 
      resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
      this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelButtons, 5);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 0);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 0);
      this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 0);
      this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // textBoxUrlDescription
      // 
      resources.ApplyResources(this.textBoxUrlDescription, "textBoxUrlDescription");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxUrlDescription, 3);
      this.textBoxUrlDescription.Name = "textBoxUrlDescription";
      // 
      // pictureBoxPreview
      // 
      this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
      this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tableLayoutPanelMain.SetColumnSpan(this.pictureBoxPreview, 2);
      this.pictureBoxPreview.Name = "pictureBoxPreview";
      this.tableLayoutPanelMain.SetRowSpan(this.pictureBoxPreview, 2);
      this.pictureBoxPreview.TabStop = false;
      // 
      // textBoxDescription
      // 
      this.textBoxDescription.AcceptsReturn = true;
      resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
      this.tableLayoutPanelMain.SetColumnSpan(this.textBoxDescription, 4);
      this.textBoxDescription.Name = "textBoxDescription";
      // 
      // richTextBoxUrl
      // 
      resources.ApplyResources(this.richTextBoxUrl, "richTextBoxUrl");
      this.tableLayoutPanelMain.SetColumnSpan(this.richTextBoxUrl, 3);
      this.richTextBoxUrl.Name = "richTextBoxUrl";
      this.richTextBoxUrl.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBoxUrl_LinkClicked);
      // 
      // BlockPropertiesForm
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.tableLayoutPanelMain);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BlockPropertiesForm";
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockPropertiesForm_FormClosing);
      this.Load += new System.EventHandler(this.BlockPropertiesForm_Load);
      this.tableLayoutPanelMain.ResumeLayout(false);
      this.tableLayoutPanelMain.PerformLayout();
      this.tableLayoutPanelUpdateType.ResumeLayout(false);
      this.tableLayoutPanelUpdateType.PerformLayout();
      this.tableLayoutPanelLayerStyle.ResumeLayout(false);
      this.tableLayoutPanelLayerStyle.PerformLayout();
      this.tableLayoutPanelButtons.ResumeLayout(false);
      this.tableLayoutPanelButtons.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
