/*
 * Shows a modal dialog for the name and single-tab setting of a toolbar group. Edit makes the
 * dialog work on a clone when the group belongs to a file, and on OK hands that clone to the
 * file's group collection under the original ID; a group with no file is edited in place. The OK
 * handler checks the name and copies the control values into the group the form was given. Help
 * topics are registered in the constructor, and the components container they were given is
 * disposed with the form.
 */
using System.Windows.Forms;

namespace RhinoXmlUiDotNet
{
    partial class ToolBarGroupPropertiesForm : Form
    {
        #region RhinoCommon.Outside
        protected Rhino.UI.InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
        #endregion

        #region Properties.Outside
        private readonly Rhino.UI.ToolBarGroup m_Group = null;
        private readonly RhinoWindows.Forms.Help.HelpComponent m_HelpComponent;
        #endregion
        #region Methods.Outside
        /// <summary>
        /// Launches a property dialog box for a given tool bar group.
        /// </summary>
        /// <param name="owner">Parent window.</param>
        /// <param name="group">The group that needs to be configured.</param>
        /// <returns>Returns enum.</returns>
        public static DialogResult Edit(IWin32Window owner, Rhino.UI.ToolBarGroup group)
        {
            // A null group is rejected before the try block, so this exception reaches the caller
            // instead of the exception report.
            if (null == group)
                throw new System.ArgumentNullException("group");

            // Abort is returned if the clone is null or an exception is reported before the result
            // is read.
            DialogResult rc = DialogResult.Abort;
            ToolBarGroupPropertiesForm form = null;
            try
            {
                if (null == owner)
                    owner = Rhino.RhinoApp.MainWindow();

                Rhino.UI.ToolBarGroup updateGroup = group;
                // Editing a clone leaves the file's group unchanged when the dialog is cancelled.
                if (null != group.File)
                    updateGroup = group.Clone();

                if (null == updateGroup)
                    return DialogResult.Abort;

                form = new ToolBarGroupPropertiesForm(updateGroup);
                form.ShowDialog(owner);
                // The result is read from the form because an OK click with an empty name sets it
                // to None and keeps the dialog open.
                if (form.DialogResult == DialogResult.OK && null != updateGroup.File)
                    updateGroup.File.ToolBarGroups.ModifyItem(group.ID, updateGroup);

                rc = form.DialogResult;

                form.Dispose();
            }
            catch (System.Exception e)
            {
                Rhino.Runtime.HostUtils.ExceptionReport(e);
            }
            return rc;
        }
        #endregion
        #region Constructor.Outside
        private ToolBarGroupPropertiesForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first because the controls it creates are filled from the
        /// group here.
        /// </summary>
        public ToolBarGroupPropertiesForm(Rhino.UI.ToolBarGroup group)
        {
            InitializeComponent();

            if (null != group)
            {
                m_Group = group;

                textBoxName.Text = group.TextString;
                checkBoxHideSingleTab.Checked = group.HideSingleTab;

                if (null != group.File)
                    textBoxFileName.Text = group.File.FileName;

            }

            // The designer code leaves components null; creating it here gives the help component
            // and the initialize component a container, which Dispose then disposes.
            if (null == components)
                components = new System.ComponentModel.Container();

            m_HelpComponent = RhinoWindows.Forms.Help.HelpComponent.New(
              this,
              "IDH_TOOLBARS_GROUP_PROPERTIES",
              true,
              components);

            m_HelpComponent.AddHelpRequest(labelName, "TOOLBARS_GROUP_PROPERTIES_NAME");
            m_HelpComponent.AddHelpRequest(textBoxName, "TOOLBARS_GROUP_PROPERTIES_NAME");
            m_HelpComponent.AddHelpRequest(labelFileName, "TOOLBARS_GROUP_PROPERTIES_FILENAME");
            m_HelpComponent.AddHelpRequest(textBoxFileName, "TOOLBARS_GROUP_PROPERTIES_FILENAME");
            m_HelpComponent.AddHelpRequest(checkBoxHideSingleTab, "TOOLBARS_GROUP_PROPERTIES_HIDE_SINGLE_TAB");

            m_InitializeFormOrUserControlComponent = new Rhino.UI.InitializeFormOrUserControlComponent(components, this);
        }
        #endregion



        #region UIHandlers.Outside
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxName.Text))
            {
                MessageBox.Show(
                    this,
                        Rhino.UI.Localization.LocalizeString("Name can not be empty", 249),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                textBoxName.SelectAll();
                textBoxName.Focus();
                // None keeps the modal dialog open so the name can be corrected.
                DialogResult = DialogResult.None;
                return;
            }

            // When opened through Edit this is the clone, so changes reach the file only through
            // ModifyItem after the dialog closes.
            if (null != m_Group)
            {
                m_Group.TextString = textBoxName.Text;
                m_Group.HideSingleTab = checkBoxHideSingleTab.Checked;

                DialogResult = DialogResult.OK;
                Close();
            }

        }
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // With Cancel, Edit skips ModifyItem.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void buttonHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the same topic ID the help component was given in the constructor.
            Rhino.UI.Help.HelpDictionary.Dictionary.DoHelp("IDH_TOOLBARS_GROUP_PROPERTIES");
        }
        #endregion

        #region Implementation.Outside
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
