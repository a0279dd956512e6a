using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.IO;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Help;
using MIROZO.UI;
using MIROZO.WinForms;

namespace RhinoXmlUiDotNet.InsertCommand
{
    partial class InsertForm
    {
        private readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
        private readonly RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;
        private readonly ComboBoxKeySearchHelper m_BlockComboSearchHelper;

        public readonly InsertCommandArgs InsertCommandArgs;
        private readonly bool DroppingFileOnRhino;
        private readonly string DroppingFileNamedOnRhino;
        private readonly List<InsertCommandArgs> HiddenIDefs;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = SelectedComboBoxItem;
            InitializeControlsFromComboBoxItem(item);
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            string fileName = RhinoGet.GetFileName(
              GetFileNameMode.Import,
              string.Empty,
              Localization.LocalizeString("Select File to Insert", 429),
              this);

            if (string.IsNullOrWhiteSpace(fileName))
                return;
            if (!System.IO.File.Exists(fileName))
            {
                InvalidValueMessageBox(string.Format(Localization.LocalizeString("File \"{0}\" not found", 434), fileName), buttonFile);
                return;
            }
            if (radioButtonBlock.Checked && 0 == string.Compare(ModelPath, fileName, StringComparison.InvariantCultureIgnoreCase))
            {
                InvalidValueMessageBox(Localization.LocalizeString("You can not insert a model into itself", 430), buttonFile);
                return;
            }

            var commandArgs = new InsertCommandArgs(InsertCommandArgs);
            string s = System.IO.Path.GetFileNameWithoutExtension(fileName);
            if ((null != Document) && (null != Document.InstanceDefinitions.Find(s,true)))
                s = Document.InstanceDefinitions.GetUnusedInstanceDefinitionName(s);
 
            var fileInsertDefaults = InsertCommandArgs.Defaults;
            commandArgs.FromFileName(fileName, s, fileInsertDefaults.UpdateType, fileInsertDefaults.LayerStyle,fileInsertDefaults.SkipNestedLinkedDefinitions);
            commandArgs.NeedToDisplayOptionsForm = true;
            int index = comboBoxName.Items.Add(commandArgs);
            comboBoxName.SelectedIndex = index;
        }

        private void checkBoxPointPrompt_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls(new Control[] { labelPointX, numericUpDownPointX, labelPointY, numericUpDownPointY, labelPointZ, numericUpDownPointZ }, !checkBoxPointPrompt.Checked);
        }

        private void checkBoxScalePrompt_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = !checkBoxScalePrompt.Checked;
            EnableControls(new Control[] { checkBoxScaleUniform, labelScaleX, numericUpDownScaleX }, enabled);
            EnableControls(new Control[] { labelScaleY, numericUpDownScaleY, labelScaleZ, numericUpDownScaleZ }, enabled && !checkBoxScaleUniform.Checked);
        }

        private void checkBoxRotatePrompt_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls(new Control[] { labelRotateAngle, numericUpDownRotateAngle }, !checkBoxRotatePrompt.Checked);
        }

        private void pictureBoxPreview_SizeChanged(object sender, EventArgs e)
        {
            SetPreviewImage(SelectedComboBoxItem);
        }

        private void toolStripMenuItemDisplayMode_Click(object sender, EventArgs e)
        {
            var displayMode = DisplayMode.Wireframe;
            if (toolStripMenuItemRendered.Equals(sender))
                displayMode = DisplayMode.RenderPreview;
            else if (toolStripMenuItemShaded.Equals(sender))
                displayMode = DisplayMode.Shaded;

            if (displayMode != PreviewDisplayMode)
            {
                PreviewDisplayMode = displayMode;
                SetPreviewImage(SelectedComboBoxItem);
            }
        }

        private void toolStripMenuItemProjection_Click(object sender, EventArgs e)
        {
            var projection = Rhino.Display.DefinedViewportProjection.Perspective;
            if (toolStripMenuItemTop.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Top;
            else if (toolStripMenuItemBottom.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Bottom;
            else if (toolStripMenuItemLeft.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Left;
            else if (toolStripMenuItemRight.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Right;
            else if (toolStripMenuItemFront.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Front;
            else if (toolStripMenuItemBack.Equals(sender))
                projection = Rhino.Display.DefinedViewportProjection.Back;

            if (projection != PreviewProjection)
            {
                PreviewProjection = projection;
                SetPreviewImage(SelectedComboBoxItem);
            }
        }

        private void contextMenuStripPreview_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolStripMenuItemWireframe.Checked = (PreviewDisplayMode == DisplayMode.Wireframe);
            toolStripMenuItemRendered.Checked = (PreviewDisplayMode == DisplayMode.RenderPreview);
            toolStripMenuItemShaded.Checked = (PreviewDisplayMode == DisplayMode.Shaded);

            toolStripMenuItemPerspective.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Perspective);
            toolStripMenuItemTop.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Top);
            toolStripMenuItemBottom.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Bottom);
            toolStripMenuItemLeft.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Left);
            toolStripMenuItemRight.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Right);
            toolStripMenuItemFront.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Front);
            toolStripMenuItemBack.Checked = (PreviewProjection == Rhino.Display.DefinedViewportProjection.Back);
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var doc = Document;
            if (null != doc)
            {
                var def = (null == SelectedComboBoxItem) ? null : SelectedComboBoxItem.InstanceDefinition;
                if (null != def && !string.IsNullOrWhiteSpace(def.Url))
                    InsertCommandArgs.RunUrl(def.Url.Trim());
            }
        }

        private void radioButtonInsertAs_CheckedChanged(object sender, EventArgs e)
        {
            var item = SelectedComboBoxItem;
            if (null != item && item.NeedToDisplayOptionsForm)
                UpdateDescriptionText(item);
        }

        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            var item = SelectedComboBoxItem;
            if (null != item && item.NeedToDisplayOptionsForm)
                item.BlockDescription = textBoxDescription.Text;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            HelpDictionary.Dictionary.DoHelp("IDH_INSERT_COMMAND");
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertForm));
            this.labelName = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.buttonFile = new System.Windows.Forms.Button();
            this.radioButtonBlock = new System.Windows.Forms.RadioButton();
            this.radioButtonGroup = new System.Windows.Forms.RadioButton();
            this.radioButtonObjects = new System.Windows.Forms.RadioButton();
            this.checkBoxPointPrompt = new System.Windows.Forms.CheckBox();
            this.labelPointX = new System.Windows.Forms.Label();
            this.labelPointY = new System.Windows.Forms.Label();
            this.numericUpDownPointX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPointY = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownScaleX = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownScaleY = new System.Windows.Forms.NumericUpDown();
            this.checkBoxScalePrompt = new System.Windows.Forms.CheckBox();
            this.labelScaleY = new System.Windows.Forms.Label();
            this.labelScaleX = new System.Windows.Forms.Label();
            this.checkBoxScaleUniform = new System.Windows.Forms.CheckBox();
            this.numericUpDownRotateAngle = new System.Windows.Forms.NumericUpDown();
            this.checkBoxRotatePrompt = new System.Windows.Forms.CheckBox();
            this.labelRotateAngle = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.contextMenuStripPreview = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemWireframe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShaded = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRendered = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFront = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPerspective = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelInsertAs = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelName = new System.Windows.Forms.TableLayoutPanel();
            this.labelLinkDescription = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.labelDescr = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.numericUpDownPointZ = new System.Windows.Forms.NumericUpDown();
            this.labelPointZ = new System.Windows.Forms.Label();
            this.labelScaleZ = new System.Windows.Forms.Label();
            this.numericUpDownScaleZ = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.labelInsertAs = new MIROZO.WinForms.RMAUISeparatorLabel();
            this.labelInsertionPoint = new MIROZO.WinForms.RMAUISeparatorLabel();
            this.labelScale = new MIROZO.WinForms.RMAUISeparatorLabel();
            this.labelRotation = new MIROZO.WinForms.RMAUISeparatorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotateAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.contextMenuStripPreview.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelInsertAs.SuspendLayout();
            this.tableLayoutPanelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleZ)).BeginInit();
            this.tableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // comboBoxName
            // 
            resources.ApplyResources(this.comboBoxName, "comboBoxName");
            this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Name = "comboBoxName";
            this.toolTip.SetToolTip(this.comboBoxName, resources.GetString("comboBoxName.ToolTip"));
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
            // 
            // buttonFile
            // 
            resources.ApplyResources(this.buttonFile, "buttonFile");
            this.buttonFile.Image = global::RhinoXmlUiDotNet.Properties.Resources.FileOpen16x16;
            this.buttonFile.Name = "buttonFile";
            this.toolTip.SetToolTip(this.buttonFile, resources.GetString("buttonFile.ToolTip"));
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // radioButtonBlock
            // 
            resources.ApplyResources(this.radioButtonBlock, "radioButtonBlock");
            this.radioButtonBlock.Checked = true;
            this.radioButtonBlock.Name = "radioButtonBlock";
            this.radioButtonBlock.TabStop = true;
            this.radioButtonBlock.UseVisualStyleBackColor = true;
            this.radioButtonBlock.CheckedChanged += new System.EventHandler(this.radioButtonInsertAs_CheckedChanged);
            // 
            // radioButtonGroup
            // 
            resources.ApplyResources(this.radioButtonGroup, "radioButtonGroup");
            this.radioButtonGroup.Name = "radioButtonGroup";
            this.radioButtonGroup.UseVisualStyleBackColor = true;
            this.radioButtonGroup.CheckedChanged += new System.EventHandler(this.radioButtonInsertAs_CheckedChanged);
            // 
            // radioButtonObjects
            // 
            resources.ApplyResources(this.radioButtonObjects, "radioButtonObjects");
            this.radioButtonObjects.Name = "radioButtonObjects";
            this.radioButtonObjects.UseVisualStyleBackColor = true;
            this.radioButtonObjects.CheckedChanged += new System.EventHandler(this.radioButtonInsertAs_CheckedChanged);
            // 
            // checkBoxPointPrompt
            // 
            resources.ApplyResources(this.checkBoxPointPrompt, "checkBoxPointPrompt");
            this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxPointPrompt, 2);
            this.checkBoxPointPrompt.Name = "checkBoxPointPrompt";
            this.checkBoxPointPrompt.UseVisualStyleBackColor = true;
            this.checkBoxPointPrompt.CheckedChanged += new System.EventHandler(this.checkBoxPointPrompt_CheckedChanged);
            // 
            // labelPointX
            // 
            resources.ApplyResources(this.labelPointX, "labelPointX");
            this.labelPointX.Name = "labelPointX";
            // 
            // labelPointY
            // 
            resources.ApplyResources(this.labelPointY, "labelPointY");
            this.labelPointY.Name = "labelPointY";
            // 
            // numericUpDownPointX
            // 
            this.numericUpDownPointX.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownPointX, "numericUpDownPointX");
            this.numericUpDownPointX.Name = "numericUpDownPointX";
            // 
            // numericUpDownPointY
            // 
            this.numericUpDownPointY.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownPointY, "numericUpDownPointY");
            this.numericUpDownPointY.Name = "numericUpDownPointY";
            // 
            // numericUpDownScaleX
            // 
            this.numericUpDownScaleX.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownScaleX, "numericUpDownScaleX");
            this.numericUpDownScaleX.Name = "numericUpDownScaleX";
            // 
            // numericUpDownScaleY
            // 
            this.numericUpDownScaleY.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownScaleY, "numericUpDownScaleY");
            this.numericUpDownScaleY.Name = "numericUpDownScaleY";
            // 
            // checkBoxScalePrompt
            // 
            resources.ApplyResources(this.checkBoxScalePrompt, "checkBoxScalePrompt");
            this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxScalePrompt, 2);
            this.checkBoxScalePrompt.Name = "checkBoxScalePrompt";
            this.checkBoxScalePrompt.UseVisualStyleBackColor = true;
            this.checkBoxScalePrompt.CheckedChanged += new System.EventHandler(this.checkBoxScalePrompt_CheckedChanged);
            // 
            // labelScaleY
            // 
            resources.ApplyResources(this.labelScaleY, "labelScaleY");
            this.labelScaleY.Name = "labelScaleY";
            // 
            // labelScaleX
            // 
            resources.ApplyResources(this.labelScaleX, "labelScaleX");
            this.labelScaleX.Name = "labelScaleX";
            // 
            // checkBoxScaleUniform
            // 
            resources.ApplyResources(this.checkBoxScaleUniform, "checkBoxScaleUniform");
            this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxScaleUniform, 2);
            this.checkBoxScaleUniform.Name = "checkBoxScaleUniform";
            this.checkBoxScaleUniform.UseVisualStyleBackColor = true;
            this.checkBoxScaleUniform.CheckedChanged += new System.EventHandler(this.checkBoxScalePrompt_CheckedChanged);
            // 
            // numericUpDownRotateAngle
            // 
            this.numericUpDownRotateAngle.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownRotateAngle, "numericUpDownRotateAngle");
            this.numericUpDownRotateAngle.Name = "numericUpDownRotateAngle";
            // 
            // checkBoxRotatePrompt
            // 
            resources.ApplyResources(this.checkBoxRotatePrompt, "checkBoxRotatePrompt");
            this.tableLayoutPanelMain.SetColumnSpan(this.checkBoxRotatePrompt, 2);
            this.checkBoxRotatePrompt.Name = "checkBoxRotatePrompt";
            this.checkBoxRotatePrompt.UseVisualStyleBackColor = true;
            this.checkBoxRotatePrompt.CheckedChanged += new System.EventHandler(this.checkBoxRotatePrompt_CheckedChanged);
            // 
            // labelRotateAngle
            // 
            resources.ApplyResources(this.labelRotateAngle, "labelRotateAngle");
            this.labelRotateAngle.Name = "labelRotateAngle";
            // 
            // pictureBoxPreview
            // 
            resources.ApplyResources(this.pictureBoxPreview, "pictureBoxPreview");
            this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelMain.SetColumnSpan(this.pictureBoxPreview, 2);
            this.pictureBoxPreview.ContextMenuStrip = this.contextMenuStripPreview;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxPreview, resources.GetString("pictureBoxPreview.ToolTip"));
            this.pictureBoxPreview.SizeChanged += new System.EventHandler(this.pictureBoxPreview_SizeChanged);
            // 
            // contextMenuStripPreview
            // 
            this.contextMenuStripPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemWireframe,
            this.toolStripMenuItemShaded,
            this.toolStripMenuItemRendered,
            this.toolStripSeparator1,
            this.toolStripMenuItemTop,
            this.toolStripMenuItemBottom,
            this.toolStripMenuItemLeft,
            this.toolStripMenuItemRight,
            this.toolStripMenuItemFront,
            this.toolStripMenuItemBack,
            this.toolStripMenuItemPerspective});
            this.contextMenuStripPreview.Name = "contextMenuStripPreview";
            resources.ApplyResources(this.contextMenuStripPreview, "contextMenuStripPreview");
            this.contextMenuStripPreview.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPreview_Opening);
            // 
            // toolStripMenuItemWireframe
            // 
            this.toolStripMenuItemWireframe.Name = "toolStripMenuItemWireframe";
            resources.ApplyResources(this.toolStripMenuItemWireframe, "toolStripMenuItemWireframe");
            this.toolStripMenuItemWireframe.Click += new System.EventHandler(this.toolStripMenuItemDisplayMode_Click);
            // 
            // toolStripMenuItemShaded
            // 
            this.toolStripMenuItemShaded.Name = "toolStripMenuItemShaded";
            resources.ApplyResources(this.toolStripMenuItemShaded, "toolStripMenuItemShaded");
            this.toolStripMenuItemShaded.Click += new System.EventHandler(this.toolStripMenuItemDisplayMode_Click);
            // 
            // toolStripMenuItemRendered
            // 
            this.toolStripMenuItemRendered.Name = "toolStripMenuItemRendered";
            resources.ApplyResources(this.toolStripMenuItemRendered, "toolStripMenuItemRendered");
            this.toolStripMenuItemRendered.Click += new System.EventHandler(this.toolStripMenuItemDisplayMode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripMenuItemTop
            // 
            this.toolStripMenuItemTop.Name = "toolStripMenuItemTop";
            resources.ApplyResources(this.toolStripMenuItemTop, "toolStripMenuItemTop");
            this.toolStripMenuItemTop.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemBottom
            // 
            this.toolStripMenuItemBottom.Name = "toolStripMenuItemBottom";
            resources.ApplyResources(this.toolStripMenuItemBottom, "toolStripMenuItemBottom");
            this.toolStripMenuItemBottom.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemLeft
            // 
            this.toolStripMenuItemLeft.Name = "toolStripMenuItemLeft";
            resources.ApplyResources(this.toolStripMenuItemLeft, "toolStripMenuItemLeft");
            this.toolStripMenuItemLeft.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemRight
            // 
            this.toolStripMenuItemRight.Name = "toolStripMenuItemRight";
            resources.ApplyResources(this.toolStripMenuItemRight, "toolStripMenuItemRight");
            this.toolStripMenuItemRight.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemFront
            // 
            this.toolStripMenuItemFront.Name = "toolStripMenuItemFront";
            resources.ApplyResources(this.toolStripMenuItemFront, "toolStripMenuItemFront");
            this.toolStripMenuItemFront.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemBack
            // 
            this.toolStripMenuItemBack.Name = "toolStripMenuItemBack";
            resources.ApplyResources(this.toolStripMenuItemBack, "toolStripMenuItemBack");
            this.toolStripMenuItemBack.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // toolStripMenuItemPerspective
            // 
            this.toolStripMenuItemPerspective.Name = "toolStripMenuItemPerspective";
            resources.ApplyResources(this.toolStripMenuItemPerspective, "toolStripMenuItemPerspective");
            this.toolStripMenuItemPerspective.Click += new System.EventHandler(this.toolStripMenuItemProjection_Click);
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelInsertAs, 0, 6);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxRotatePrompt, 6, 9);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownRotateAngle, 7, 11);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownScaleZ, 4, 13);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownScaleY, 4, 12);
            this.tableLayoutPanelMain.Controls.Add(this.labelRotateAngle, 6, 11);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownScaleX, 4, 11);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownPointY, 1, 12);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownPointX, 1, 11);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxScalePrompt, 3, 9);
            this.tableLayoutPanelMain.Controls.Add(this.labelScaleZ, 3, 13);
            this.tableLayoutPanelMain.Controls.Add(this.labelPointZ, 0, 13);
            this.tableLayoutPanelMain.Controls.Add(this.labelScaleY, 3, 12);
            this.tableLayoutPanelMain.Controls.Add(this.labelPointY, 0, 12);
            this.tableLayoutPanelMain.Controls.Add(this.labelScaleX, 3, 11);
            this.tableLayoutPanelMain.Controls.Add(this.labelPointX, 0, 11);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxScaleUniform, 3, 10);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxPointPrompt, 0, 9);
            this.tableLayoutPanelMain.Controls.Add(this.numericUpDownPointZ, 1, 13);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelName, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 14);
            this.tableLayoutPanelMain.Controls.Add(this.labelInsertionPoint, 0, 8);
            this.tableLayoutPanelMain.Controls.Add(this.labelScale, 3, 8);
            this.tableLayoutPanelMain.Controls.Add(this.labelRotation, 6, 8);
            this.tableLayoutPanelMain.Controls.Add(this.labelLinkDescription, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.pictureBoxPreview, 3, 6);
            this.tableLayoutPanelMain.Controls.Add(this.linkLabel, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.labelDescr, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.textBoxDescription, 0, 4);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tableLayoutPanelInsertAs
            // 
            resources.ApplyResources(this.tableLayoutPanelInsertAs, "tableLayoutPanelInsertAs");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelInsertAs, 2);
            this.tableLayoutPanelInsertAs.Controls.Add(this.radioButtonBlock, 0, 1);
            this.tableLayoutPanelInsertAs.Controls.Add(this.radioButtonGroup, 0, 2);
            this.tableLayoutPanelInsertAs.Controls.Add(this.radioButtonObjects, 0, 3);
            this.tableLayoutPanelInsertAs.Controls.Add(this.labelInsertAs, 0, 0);
            this.tableLayoutPanelInsertAs.Name = "tableLayoutPanelInsertAs";
            // 
            // tableLayoutPanelName
            // 
            resources.ApplyResources(this.tableLayoutPanelName, "tableLayoutPanelName");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelName, 8);
            this.tableLayoutPanelName.Controls.Add(this.buttonFile, 2, 0);
            this.tableLayoutPanelName.Controls.Add(this.labelName, 0, 0);
            this.tableLayoutPanelName.Controls.Add(this.comboBoxName, 1, 0);
            this.tableLayoutPanelName.Name = "tableLayoutPanelName";
            // 
            // labelLinkDescription
            // 
            resources.ApplyResources(this.labelLinkDescription, "labelLinkDescription");
            this.labelLinkDescription.AutoEllipsis = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelLinkDescription, 8);
            this.labelLinkDescription.Name = "labelLinkDescription";
            // 
            // linkLabel
            // 
            resources.ApplyResources(this.linkLabel, "linkLabel");
            this.linkLabel.AutoEllipsis = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.linkLabel, 8);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.TabStop = true;
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // labelDescr
            // 
            resources.ApplyResources(this.labelDescr, "labelDescr");
            this.tableLayoutPanelMain.SetColumnSpan(this.labelDescr, 8);
            this.labelDescr.Name = "labelDescr";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.AcceptsReturn = true;
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.tableLayoutPanelMain.SetColumnSpan(this.textBoxDescription, 8);
            this.textBoxDescription.MinimumSize = new System.Drawing.Size(60, 60);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // numericUpDownPointZ
            // 
            this.numericUpDownPointZ.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownPointZ, "numericUpDownPointZ");
            this.numericUpDownPointZ.Name = "numericUpDownPointZ";
            // 
            // labelPointZ
            // 
            resources.ApplyResources(this.labelPointZ, "labelPointZ");
            this.labelPointZ.Name = "labelPointZ";
            // 
            // labelScaleZ
            // 
            resources.ApplyResources(this.labelScaleZ, "labelScaleZ");
            this.labelScaleZ.Name = "labelScaleZ";
            // 
            // numericUpDownScaleZ
            // 
            this.numericUpDownScaleZ.DecimalPlaces = 4;
            resources.ApplyResources(this.numericUpDownScaleZ, "numericUpDownScaleZ");
            this.numericUpDownScaleZ.Name = "numericUpDownScaleZ";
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
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelMain.SetColumnSpan(this.tableLayoutPanelButtons, 8);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonHelp, 3, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonCancel, 2, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // labelInsertAs
            // 
            resources.ApplyResources(this.labelInsertAs, "labelInsertAs");
            this.labelInsertAs.AutoSizeMinimumWidth = true;
            this.labelInsertAs.Name = "labelInsertAs";
            this.labelInsertAs.RMAUI_UseSpecialColor = false;
            // 
            // labelInsertionPoint
            // 
            resources.ApplyResources(this.labelInsertionPoint, "labelInsertionPoint");
            this.labelInsertionPoint.AutoSizeMinimumWidth = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelInsertionPoint, 2);
            this.labelInsertionPoint.Name = "labelInsertionPoint";
            this.labelInsertionPoint.RMAUI_UseSpecialColor = false;
            // 
            // labelScale
            // 
            resources.ApplyResources(this.labelScale, "labelScale");
            this.labelScale.AutoSizeMinimumWidth = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelScale, 2);
            this.labelScale.Name = "labelScale";
            this.labelScale.RMAUI_UseSpecialColor = false;
            // 
            // labelRotation
            // 
            resources.ApplyResources(this.labelRotation, "labelRotation");
            this.labelRotation.AutoSizeMinimumWidth = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelRotation, 2);
            this.labelRotation.Name = "labelRotation";
            this.labelRotation.RMAUI_UseSpecialColor = false;
            // 
            // InsertForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InsertForm_FormClosing);
            this.Load += new System.EventHandler(this.InsertForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRotateAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.contextMenuStripPreview.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelInsertAs.ResumeLayout(false);
            this.tableLayoutPanelInsertAs.PerformLayout();
            this.tableLayoutPanelName.ResumeLayout(false);
            this.tableLayoutPanelName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPointZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownScaleZ)).EndInit();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        static Rhino.DocObjects.DisplayMode PreviewDisplayMode { get; set; }
        static Rhino.Display.DefinedViewportProjection PreviewProjection { get; set; }

        #endregion

        private RhinoDoc Document
        {
            get { return InsertCommandArgs.Document; }
        }

        private string ModelPath
        {
            get { return InsertCommandArgs.DocumentPath; }
        }

        static bool ShowHiddenBlockDefs { get; set; }

        InsertCommandArgs SelectedComboBoxItem
        { 
          get { return comboBoxName.SelectedItem as InsertCommandArgs; }
          set { comboBoxName.SelectedIndex = IndexFromBlockNameComboBoxItem(value); }
        }

        private void RemoveHiddenIDefs()
        {
            if (ShowHiddenBlockDefs)
            {
                ShowHiddenBlockDefs = false;
                for (int i = comboBoxName.Items.Count - 1; i >= 0; i--)
                {
                    var item = comboBoxName.Items[i] as InsertCommandArgs;
                    if (null != item && IsHiddenIDef(item.InstanceDefinition))
                        comboBoxName.Items.RemoveAt(i);
                }
            }
        }

        private void AddHiddenIDefs()
        {
            if (!ShowHiddenBlockDefs)
            {
                ShowHiddenBlockDefs = true;
                foreach (var item in HiddenIDefs)
                {
                    var idef = item.InstanceDefinition;
                    if (null != idef && IncludeIDefInList(idef))
                        comboBoxName.Items.Add(item);
                }
            }
        }

        private int IndexFromBlockNameComboBoxItem(InsertCommandArgs item)
        {
            if (null != item)
                return IndexFromBlockNameComboBoxItem(item.Id);
            return -1;
        }

        private int IndexFromBlockNameComboBoxItem(Guid id)
        {
            if (Guid.Empty != id)
            {
                for (int i = 0; i < comboBoxName.Items.Count; i++)
                {
                    var item = comboBoxName.Items[i] as InsertCommandArgs;
                    if (null != item && item.Id == id)
                        return i;
                }
            }

            return -1;
        }

        private int IndexFromBlockId(Guid id)
        {
            if (Guid.Empty != id)
            {
                for (int i = 0; i < comboBoxName.Items.Count; i++)
                {
                    var item = comboBoxName.Items[i] as InsertCommandArgs;
                    if (null != item && item.BlockId == id)
                        return i;
                }
            }

            return -1;
        }

        private bool IsHiddenIDef(InstanceDefinition idef)
        {
            return (null != idef && !string.IsNullOrEmpty(idef.Name) && idef.Name.StartsWith("*"));
        }

        private bool IncludeIDefInList(InstanceDefinition idef)
        {
            if (null == idef || idef.IsDeleted || Guid.Empty == idef.Id || null == idef.Name)
                return false;
            if (idef.IsTenuous) // ignore tenuous Instance definitions (display previews)
                return false;
            if (idef.IsReference)
                return false;
            if (!ShowHiddenBlockDefs && IsHiddenIDef(idef))
                return false;

            return true;
        }


        private ComboBox comboBoxName;
        private System.Windows.Forms.Label labelName;
        private ToolTip toolTip;
        private System.Windows.Forms.Button buttonFile;
        private RadioButton radioButtonBlock;
        private RadioButton radioButtonGroup;
        private RadioButton radioButtonObjects;
        private CheckBox checkBoxPointPrompt;
        private Label labelPointX;
        private Label labelPointY;
        private NumericUpDown numericUpDownPointX;
        private NumericUpDown numericUpDownPointY;
        private NumericUpDown numericUpDownScaleX;
        private NumericUpDown numericUpDownScaleY;
        private CheckBox checkBoxScalePrompt;
        private Label labelScaleY;
        private Label labelScaleX;
        private CheckBox checkBoxScaleUniform;
        private NumericUpDown numericUpDownRotateAngle;
        private CheckBox checkBoxRotatePrompt;
        private Label labelRotateAngle;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelInsertAs;
        private TableLayoutPanel tableLayoutPanelName;
        private RMAUISeparatorLabel labelInsertionPoint;
        private RMAUISeparatorLabel labelScale;
        private RMAUISeparatorLabel labelRotation;
        private RMAUISeparatorLabel labelInsertAs;
        private Label labelLinkDescription;
        private PictureBox pictureBoxPreview;
        private ContextMenuStrip contextMenuStripPreview;
        private ToolStripMenuItem toolStripMenuItemWireframe;
        private ToolStripMenuItem toolStripMenuItemShaded;
        private ToolStripMenuItem toolStripMenuItemRendered;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemTop;
        private ToolStripMenuItem toolStripMenuItemBottom;
        private ToolStripMenuItem toolStripMenuItemLeft;
        private ToolStripMenuItem toolStripMenuItemRight;
        private ToolStripMenuItem toolStripMenuItemFront;
        private ToolStripMenuItem toolStripMenuItemBack;
        private ToolStripMenuItem toolStripMenuItemPerspective;
        private LinkLabel linkLabel;
        private Label labelDescr;
        private TextBox textBoxDescription;
        private NumericUpDown numericUpDownScaleZ;
        private Label labelScaleZ;
        private Label labelPointZ;
        private NumericUpDown numericUpDownPointZ;
        private TableLayoutPanel tableLayoutPanelButtons;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
    }
}
