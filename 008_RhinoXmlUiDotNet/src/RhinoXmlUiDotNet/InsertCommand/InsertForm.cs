/*
 * Lets the user pick a block definition from the active document or a file from disk, choose
 * whether to insert it as a block, group or loose objects, and set the insertion point, scale and
 * rotation or leave each to a later prompt. Load fills the combo box with InsertCommandArgs items
 * built from the document's instance definitions (or a single item when a file is being dropped)
 * and selects the one matching the incoming args. Selecting an item refreshes the URL link,
 * description and preview bitmap. When the dialog closes with OK, the selected item is checked and
 * completed from the controls, possibly through a file options dialog, and then copied into the
 * caller's InsertCommandArgs. Preview display mode, preview projection and the hidden-definitions
 * flag are static, so every instance of the form in the process shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using Rhino.UI.Help;
using MIROZO.UI;

namespace RhinoXmlUiDotNet.InsertCommand
{
    /// <summary>
    /// The parent form for the insert command.
    /// </summary>
    internal sealed partial class InsertForm : Form
    {
        /// <summary>
        /// Runs once, before the first use of the type, and sets starting values for the shared
        /// static preview settings and the hidden-definitions flag; later form instances keep
        /// whatever values earlier ones left.
        /// </summary>
        static InsertForm()
        {
            ShowHiddenBlockDefs = false;
            PreviewDisplayMode = DisplayMode.Wireframe;
            PreviewProjection = Rhino.Display.DefinedViewportProjection.Perspective;
        }

        /// <summary>
        /// The caller's commandArgs is kept by reference, and FormClosing copies the result into
        /// it, so the caller reads the outcome from the same object. The drop state is captured
        /// before InitializeComponent so that Load can branch on it.
        /// </summary>
        public InsertForm(InsertCommandArgs commandArgs)
        {
            InsertCommandArgs = commandArgs;
            DroppingFileOnRhino = commandArgs.DroppingFileOnRhino;
            // The dropped file's name is recorded only during a drop; otherwise it is the empty
            // string.
            DroppingFileNamedOnRhino = commandArgs.DroppingFileOnRhino ? commandArgs.SourceArchive : string.Empty;

            // HiddenIDefs must exist before Load adds to it and before Dispose walks it.
            HiddenIDefs = new List<InsertCommandArgs>();

            InitializeComponent();

            // These helpers need both the components container and the built controls, so they can
            // only be created after InitializeComponent; registering them in components ties their
            // disposal to the form's.
            m_BlockComboSearchHelper = new ComboBoxKeySearchHelper(components);
            m_BlockComboSearchHelper.ComboBox = comboBoxName;

            m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);
            m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(this, "IDH_INSERT_COMMAND", true, components);
        }

        /// <summary>
        /// Besides the designer container, the form disposes every InsertCommandArgs held in the
        /// combo box and in HiddenIDefs. This cleanup only runs when disposing is true and
        /// components has been set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

                // Combo items that are not InsertCommandArgs are skipped by the as-cast rather
                // than disposed.
                foreach (var obj in comboBoxName.Items)
                {
                    var commandArgs = obj as InsertCommandArgs;
                    if (commandArgs != null)
                        commandArgs.Dispose();
                }
                // The lists are cleared after disposal so they never hold disposed objects.
                comboBoxName.Items.Clear();

                foreach (var commandArgs in HiddenIDefs)
                    commandArgs.Dispose();
                HiddenIDefs.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters here: the combo box is filled and an item selected first, the radio
        /// buttons and numeric fields are set next, and InitializeControlsFromComboBoxItem runs
        /// last so the description label reflects both the item and the chosen insert mode.
        /// </summary>
        private void InsertForm_Load(object sender, EventArgs e)
        {
            if (!DroppingFileOnRhino)
            {
                // Track any hidden idefs; they are only listed when
                // hidden block definitions are shown.
                foreach (var idef in Document.InstanceDefinitions)
                {
                    // Definitions whose names start with "*" are kept aside as separate items so
                    // that AddHiddenIDefs can add them to the list later.
                    if (IsHiddenIDef(idef))
                        HiddenIDefs.Add(new InsertCommandArgs(idef, InsertCommandArgs.DocumentId));
                }
            }

            // A drop gets a single copy of the incoming args as the only item, and the file button
            // is disabled because the file to insert is already fixed.
            if (DroppingFileOnRhino)
            {
                var args = new InsertCommandArgs(InsertCommandArgs);
                args.DroppingFileOnRhino = true;

                comboBoxName.Items.Add(args);
                comboBoxName.SelectedIndex = 0;
                
                buttonFile.Enabled = false;
            }
            else
            {
                // Without a document the combo box stays empty and nothing is selected.
                if (null != Document)
                {
                    var items = new List<InsertCommandArgs>();
                    foreach (var idef in Document.InstanceDefinitions)
                    {
                        if (IncludeIDefInList(idef))
                            items.Add(new InsertCommandArgs(idef, InsertCommandArgs.DocumentId));
                    }
                    // Items are sorted with InsertCommandArgs.Compare before they are added; the
                    // selection follows BlockId, so if more than one item matched, the last one
                    // added would stay selected.
                    items.Sort(InsertCommandArgs.Compare);
                    foreach (var item in items)
                    {
                        int index = comboBoxName.Items.Add(item);
                        if (item.BlockId == InsertCommandArgs.BlockId)
                            comboBoxName.SelectedIndex = index;
                    }

                    // Fallback: look the incoming block up by name. If IncludeIDefInList rejects
                    // the result, or IndexFromBlockId finds no match and returns -1, the combo box
                    // is left with no selection.
                    if (comboBoxName.SelectedIndex < 0)
                    {
                        // For some reason item.BlockId doesn't match any of the items
                        // in the comboBox, so look the block up by name.
                        if (!string.IsNullOrWhiteSpace(InsertCommandArgs.BlockName))
                        {
                            var idef = Document.InstanceDefinitions.Find(InsertCommandArgs.BlockName, true);
                            if (IncludeIDefInList(idef))
                                comboBoxName.SelectedIndex = IndexFromBlockId(idef.Id);
                        }
                    }

                    // Last resort is the first item; an empty list leaves SelectedIndex at -1 and
                    // SelectedComboBoxItem null.
                    if (comboBoxName.SelectedIndex < 0 && comboBoxName.Items.Count > 0)
                        comboBoxName.SelectedIndex = 0;
                }
            }

            // Any InsertAs value other than group or objects selects the block radio button.
            switch (InsertCommandArgs.Defaults.InsertAs)
            {
                case MIROZO.UI.InsertCommand.InsertAs.InsertAsGroup:
                    radioButtonGroup.Checked = true;
                    break;
                case MIROZO.UI.InsertCommand.InsertAs.InsertAsObjects:
                    radioButtonObjects.Checked = true;
                    break;
                default:
                    radioButtonBlock.Checked = true;
                    break;
            }

            // Setting Checked raises CheckedChanged when the value changes, and those handlers
            // disable the matching numeric fields whenever a prompt is requested.
            checkBoxPointPrompt.Checked = InsertCommandArgs.PromptInsertionPoint;
            SetNumericUpDownValue(numericUpDownPointX, numericUpDownPointY, numericUpDownPointZ, InsertCommandArgs.InsertionPoint);

            checkBoxScalePrompt.Checked = InsertCommandArgs.PromptScale;
            checkBoxScaleUniform.Checked = InsertCommandArgs.UniformlyScale;
            SetNumericUpDownValue(numericUpDownScaleX, numericUpDownScaleY, numericUpDownScaleZ, InsertCommandArgs.Scale);

            checkBoxRotatePrompt.Checked = InsertCommandArgs.PromptRotation;
            // Rotation is stored in radians and shown in degrees; for example, a stored π/2
            // displays as 90.0000, and UpdateCommandArgs converts the value back with ToRadians.
            SetNumericUpDownValue(numericUpDownRotateAngle, RhinoMath.ToDegrees(InsertCommandArgs.Rotation));

            InitializeControlsFromComboBoxItem(SelectedComboBoxItem);
        }

        /// <summary>
        /// The link label becomes the localized prefix plus either the URL description or the URL,
        /// and LinkArea covers only the text appended after the prefix. For example, a
        /// five-character prefix followed by "Site" gives i = 5, j = 9 and LinkArea(5, 4); with no
        /// definition, j equals i and the link area is empty.
        /// </summary>
        private void InitializeControlsFromComboBoxItem(InsertCommandArgs item)
        {
            linkLabel.Text = Localization.LocalizeString("URL: ", 420);
            int i = linkLabel.Text.Length;
            int j = i;
            var def = (null == item) ? null : item.InstanceDefinition;

            if (null == item)
            {
                labelLinkDescription.Text = string.Empty;
                textBoxDescription.Text = string.Empty;
            }
            else if (null != def)
            {
                // A non-blank UrlDescription is shown in preference to the raw Url.
                linkLabel.Text += string.IsNullOrWhiteSpace(def.UrlDescription) ? def.Url : def.UrlDescription;
                textBoxDescription.Text = def.Description;
                j = linkLabel.Text.Length;
            }
            else
            {
                // An item without a definition, such as a file picked from disk, shows the
                // description held on the item itself.
                textBoxDescription.Text = item.BlockDescription;
            }

            linkLabel.LinkArea = new LinkArea(i, j - i);

            UpdateDescriptionText(item);
            SetPreviewImage(item);
        }

        /// <summary>
        /// Clears the old picture, then asks the item for a bitmap sized to the picture box's
        /// client area using the shared projection and display mode. The combo box and picture box
        /// are disabled, with a wait cursor, while the bitmap is produced. refreshPictureBox
        /// ensures a cleared box is repainted even when there is no item to render.
        /// </summary>
        private void SetPreviewImage(InsertCommandArgs item)
        {
            bool refreshPictureBox = false;

            if (null != pictureBoxPreview.BackgroundImage)
            {
                pictureBoxPreview.BackgroundImage = null;
                refreshPictureBox = true;
            }

            if (null != item)
            {
                bool enableComboBox = comboBoxName.Enabled;
                int comboBoxIndex = comboBoxName.SelectedIndex;
                comboBoxName.Enabled = false;
                pictureBoxPreview.Enabled = false;
                Cursor = Cursors.WaitCursor;

                pictureBoxPreview.BackgroundImage = item.GetPreviewBitmap(PreviewProjection,PreviewDisplayMode,pictureBoxPreview.ClientRectangle.Size);
                
                pictureBoxPreview.Refresh();

                comboBoxName.Enabled = enableComboBox;
                // The saved enabled state and selection index are put back once the bitmap call
                // returns.
                comboBoxName.SelectedIndex = comboBoxIndex;
                pictureBoxPreview.Enabled = true;
                Cursor = DefaultCursor;
                refreshPictureBox = false;
            }

            if (refreshPictureBox)
                pictureBoxPreview.Refresh();
        }

        private void SetNumericUpDownValue(NumericUpDown ctrlX, NumericUpDown ctrlY, NumericUpDown ctrlZ, Point3d value)
        {
            SetNumericUpDownValue(ctrlX, value.X);
            SetNumericUpDownValue(ctrlY, value.Y);
            SetNumericUpDownValue(ctrlZ, value.Z);
        }

        /// <summary>
        /// The range is widened to the full decimal range before assigning, and the value is
        /// clamped through double, so assigning Value stays inside Minimum and Maximum; for
        /// example, 1e30 is clamped to about 7.9e28.
        /// </summary>
        private void SetNumericUpDownValue(NumericUpDown ctrl, double value)
        {
            ctrl.Minimum = decimal.MinValue;
            ctrl.Maximum = decimal.MaxValue;
            ctrl.DecimalPlaces = 4;
            ctrl.Value = (decimal)Math.Min((double)ctrl.Maximum, Math.Max((double)ctrl.Minimum, value));
        }

        private Point3d NumericUpDownToPoint3d(NumericUpDown ctrlX, NumericUpDown ctrlY, NumericUpDown ctrlZ)
        {
            return new Point3d((double)ctrlX.Value, (double)ctrlY.Value, (double)ctrlZ.Value);
        }

        private void EnableControls(IEnumerable<Control> controls, bool enabled)
        {
            foreach (Control ctrl in controls)
                ctrl.Enabled = enabled;
        }

        /// <summary>
        /// Only an OK result is checked; cancelling or closing the window passes straight through.
        /// A failed check cancels the close so the dialog stays open. On success the selected combo
        /// item, now updated in place, is copied into the caller's args.
        /// </summary>
        private void InsertForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK == DialogResult)
            {
                var args = SelectedComboBoxItem;
                if (!UpdateCommandArgs(false, ref args))
                {
                    e.Cancel = true;
                    return;
                }

                InsertCommandArgs.CopyFrom(args);
            }
        }

        /// <summary>
        /// Block is the result whenever neither the group nor the objects button is checked.
        /// </summary>
        private MIROZO.UI.InsertCommand.InsertAs InsertAsFromRadioButtons()
        {
            if (radioButtonGroup.Checked)
                return MIROZO.UI.InsertCommand.InsertAs.InsertAsGroup;

            if (radioButtonObjects.Checked)
                return MIROZO.UI.InsertCommand.InsertAs.InsertAsObjects;

            return MIROZO.UI.InsertCommand.InsertAs.InsertAsBlock;
        }

        /// <summary>
        /// The description box is editable only when inserting as a block from an item that still
        /// needs the options form. The label text is chosen by priority: drop, no block name, new
        /// file as block, new file otherwise, linked, linked and embedded, then plain embedded.
        /// Exceptions are reported through HostUtils.ExceptionReport and leave the label empty
        /// instead of reaching the event handler that called this method.
        /// </summary>
        private void UpdateDescriptionText(InsertCommandArgs commandArgs)
        {
            textBoxDescription.ReadOnly = (MIROZO.UI.InsertCommand.InsertAs.InsertAsBlock != InsertAsFromRadioButtons()) || (null == commandArgs) || !commandArgs.NeedToDisplayOptionsForm;

            try
            {
                // During a drop the path comes from the form's own args, not from the item passed
                // in.
                if (DroppingFileOnRhino)
                {
                    labelLinkDescription.Text = string.Format(Localization.LocalizeString("Dropping file \"{0}\" onto Rhino", 421), FormatPathForDisplay(InsertCommandArgs));
                }
                else if (null == commandArgs || string.IsNullOrWhiteSpace(commandArgs.BlockName))
                {
                    labelLinkDescription.Text = string.Empty;
                }
                else if (commandArgs.NeedToDisplayOptionsForm && radioButtonBlock.Checked)
                {
                    labelLinkDescription.Text = string.Format(Localization.LocalizeString("Creating block from file \"{0}\"", 424), FormatPathForDisplay(commandArgs));
                }
                else if (commandArgs.NeedToDisplayOptionsForm)
                {
                    labelLinkDescription.Text = string.Format(Localization.LocalizeString("Inserting file \"{0}\"", 435), FormatPathForDisplay(commandArgs));
                }
                else if (InstanceDefinitionUpdateType.Linked == commandArgs.UpdateType)
                {
                    labelLinkDescription.Text = string.Format(Localization.LocalizeString("Linked to file \"{0}\"", 422), FormatPathForDisplay(commandArgs));
                }
                else if (InstanceDefinitionUpdateType.LinkedAndEmbedded == commandArgs.UpdateType)
                {
                    labelLinkDescription.Text = string.Format(Localization.LocalizeString("Embedded and linked to file \"{0}\"", 423), FormatPathForDisplay(commandArgs));
                }
                else
                {
                    labelLinkDescription.Text = Localization.LocalizeString("Embedded block", 425);
                }
            }
            catch (Exception ex)
            {
                labelLinkDescription.Text = "";
                HostUtils.ExceptionReport(ex);
            }
        }

        /// <summary>
        /// Returns the item's SourceArchive, converted through PathAbsoluteFromRelativeTo when the
        /// model path is known and the source path is rooted; a null or blank source, or a null
        /// conversion result, gives the empty string.
        /// </summary>
        private string FormatPathForDisplay(InsertCommandArgs commandArgs)
        {
            if(null == commandArgs)
                return string.Empty;

            string s = commandArgs.SourceArchive;

            if (string.IsNullOrWhiteSpace(s))
                return string.Empty;

            string path = s;
            if (!string.IsNullOrWhiteSpace(ModelPath) && System.IO.Path.IsPathRooted(s))
            {
                path = PathAbsoluteFromRelativeTo(s, true, ModelPath, true);
            }

            return path ?? string.Empty;
        }

        /// <summary>
        /// Shows a warning box, then moves focus to the control that holds the bad value so the
        /// user can correct it.
        /// </summary>
        private void InvalidValueMessageBox(string message, Control ctrl)
        {
            MessageBox.Show(this, message, Localization.LocalizeString("Invalid Insert Value", 426), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            if (null != ctrl)
            {
                ctrl.Select();
                ctrl.Focus();
            }
        }

        /// <summary>
        /// Only zero is rejected; negative values pass. For example, 0 resets the control to
        /// 1.0000, sets d to 1.0 and returns false, showing a message unless failSilently is set.
        /// </summary>
        private bool TryGetScaleValue(NumericUpDown ctrl, bool failSilently, out double d)
        {
            d = (double)ctrl.Value;
            if (0.0 != d)
                return true;

            d = 1.0;
            ctrl.Value = (decimal)d;

            if (!failSilently)
                InvalidValueMessageBox(Localization.LocalizeString("Scale can not be zero", 427), ctrl);

            return false;
        }

        /// <summary>
        /// Works on a disposable copy of the form's args carrying the given description and URL. On
        /// OK, a file with no block id becomes a new combo item, while a known BlockId selects the
        /// existing item and, when a source file is involved, updates it in place. It returns the
        /// selected combo item, which outlives the disposed copy, or null if the dialog was
        /// cancelled or no item matched.
        /// </summary>
        private InsertCommandArgs ShowOptionsForm(
          string fileName,
          string description,
          string urlDescription,
          string url,
          bool hideThisForm
          )
        {
            InsertCommandArgs commandArgs = null;

            using (var args = new InsertCommandArgs(InsertCommandArgs))
            {
                args.BlockDescription = description;
                args.UrlDescription = urlDescription;
                args.Url = url;

                using (var form = new InsertFileOptionsForm(fileName, args))
                {
                    // When asked, the handlers hide this form while the options dialog is showing.
                    if (hideThisForm)
                    {
                        form.Shown += form_Shown;
                        form.FormClosed += form_FormClosed;
                    }

                    if (DialogResult.OK == form.ShowDialog(this))
                    {
                        if (form.CommandArgs.InsertSourceArchive && Guid.Empty == form.CommandArgs.BlockId)
                        {
                            // The new item is a separate copy, owned by the combo box and disposed
                            // with the form.
                            int index = comboBoxName.Items.Add(new InsertCommandArgs(form.CommandArgs));
                            comboBoxName.SelectedIndex = index;
                            commandArgs = SelectedComboBoxItem;
                        }
                        else
                        {
                            int index = IndexFromBlockId(form.CommandArgs.BlockId);
                            if (index >= 0)
                            {
                                if (form.CommandArgs.InsertSourceArchive)
                                {
                                    var item = comboBoxName.Items[index] as InsertCommandArgs;
                                    if (null != item)
                                        item.CopyFrom(form.CommandArgs);
                                }

                                comboBoxName.SelectedIndex = index;
                                commandArgs = SelectedComboBoxItem;
                            }
                        }
                    }
                }
            }

            return commandArgs;
        }

        /// <summary>
        /// The insert form is made visible again only if the options dialog did not end with OK;
        /// after OK it is left hidden.
        /// </summary>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            var form = sender as InsertFileOptionsForm;
            if (!Visible && null != form && DialogResult.OK != form.DialogResult)
                Visible = true;
        }

        private void form_Shown(object sender, EventArgs e)
        {
            if (Visible)
                Visible = false;
        }

        /// <summary>
        /// Checks the selection and writes the control values into commandArgs in place, returning
        /// false at the first failure. Fields assigned before a failing check stay changed on the
        /// item.
        /// </summary>
        private bool UpdateCommandArgs(bool failSilently, ref InsertCommandArgs commandArgs)
        {
            if (null == commandArgs)
            {
                if (!failSilently)
                    InvalidValueMessageBox(Localization.LocalizeString("You must select a block or file to insert", 428), comboBoxName);
                return false;
            }

            var insertAs = InsertAsFromRadioButtons();
            // The options dialog appears only when inserting as a block from a file that still
            // needs options; after its result is copied in, DocumentId is reset to the form's own
            // document id.
            if (MIROZO.UI.InsertCommand.InsertAs.InsertAsBlock == insertAs && commandArgs.InsertSourceArchive && commandArgs.NeedToDisplayOptionsForm)
            {
                var optionsArgs = ShowOptionsForm(commandArgs.SourceArchive, commandArgs.BlockDescription, commandArgs.UrlDescription, commandArgs.Url, true);
                if (null == optionsArgs)
                    return false;

                commandArgs.CopyFrom(optionsArgs);
                commandArgs.DocumentId = InsertCommandArgs.DocumentId;
            }

            commandArgs.InsertAs = insertAs;
            commandArgs.PromptInsertionPoint = checkBoxPointPrompt.Checked;
            commandArgs.InsertionPoint = NumericUpDownToPoint3d(numericUpDownPointX, numericUpDownPointY, numericUpDownPointZ);
            commandArgs.PromptScale = checkBoxScalePrompt.Checked;
            commandArgs.UniformlyScale = checkBoxScaleUniform.Checked;
            commandArgs.PromptRotation = checkBoxRotatePrompt.Checked;
            commandArgs.Rotation = RhinoMath.ToRadians((double)numericUpDownRotateAngle.Value);

            // A disabled field counts as 1.0. With uniform scale and X = 2 the result is (2, 2, 2)
            // whatever Y and Z show; with the scale prompt checked, all three fields are disabled
            // and the result is (1, 1, 1).
            double x = 1.0;
            if (numericUpDownScaleX.Enabled && !TryGetScaleValue(numericUpDownScaleX, failSilently, out x))
                return false;

            double y = 1.0;
            if (numericUpDownScaleY.Enabled && !TryGetScaleValue(numericUpDownScaleY, failSilently, out y))
                return false;

            double z = 1.0;
            if (numericUpDownScaleZ.Enabled && !TryGetScaleValue(numericUpDownScaleZ, failSilently, out z))
                return false;

            if (commandArgs.UniformlyScale)
                commandArgs.Scale = new Point3d(x, x, x);
            else
                commandArgs.Scale = new Point3d(x, y, z);

            // Mirrors the self-insert check in buttonFile_Click against the final state, comparing
            // the source file with the document path case-insensitively.
            if (MIROZO.UI.InsertCommand.InsertAs.InsertAsBlock == commandArgs.InsertAs && commandArgs.InsertSourceArchive && 0 == string.Compare(commandArgs.SourceArchive, commandArgs.DocumentPath, StringComparison.InvariantCultureIgnoreCase))
            {
                InvalidValueMessageBox(Localization.LocalizeString("You can not insert a model into itself", 433), comboBoxName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Delegates to RuiManager; the flags state whether each path names a file.
        /// </summary>
        private string PathAbsoluteFromRelativeTo(string relativePath, bool bRelativePathisFileName, string relativeTo, bool bRelativeToIsFileName)
        {
            return MIROZO.UI.RuiManager.InsertCmdPathAbsoluteFromRelativeTo(relativePath, bRelativePathisFileName, relativeTo, bRelativeToIsFileName);
        }

        /// <summary>
        /// Returns the first definition whose update type is exactly Linked, skipping
        /// LinkedAndEmbedded ones, or null if there is none.
        /// </summary>
        private InstanceDefinition FindFistLinkedInstanceDefinition(IEnumerable<InstanceDefinition> idefs)
        {
            foreach (var idef in idefs)
            {
                if (InstanceDefinitionUpdateType.Linked == idef.UpdateType)
                    return idef;
            }
            return null;
        }

        /// <summary>
        /// The boolean result is dropped; when nothing matches, the array returned is empty.
        /// </summary>
        private InstanceDefinition[] InstanceDefintionsFromFileName(string fileName)
        {
            InstanceDefinition[] result;
            TryGetInstanceDefintionsFromFileName(fileName, out result);
            return result;
        }

        /// <summary>
        /// Collects the non-deleted, non-reference definitions whose SourceArchive equals the
        /// trimmed file name, ignoring case, and whose update type is Linked or LinkedAndEmbedded.
        /// A null document or a blank name gives an empty array and false.
        /// </summary>
        private bool TryGetInstanceDefintionsFromFileName(string fileName, out InstanceDefinition[] result)
        {
            var list = new List<InstanceDefinition>();
            if (null != Document && !string.IsNullOrWhiteSpace(fileName))
            {
                string name = fileName.Trim();
                foreach (var idef in Document.InstanceDefinitions)
                {
                    if (!idef.IsDeleted && !idef.IsReference && 0 == string.Compare(idef.SourceArchive, name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (InstanceDefinitionUpdateType.LinkedAndEmbedded == idef.UpdateType || InstanceDefinitionUpdateType.Linked == idef.UpdateType)
                            list.Add(idef);
                    }
                }
            }

            result = list.ToArray();
            return result.Length > 0;
        }
    }
}
