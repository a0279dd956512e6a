/*
 * Asks the user to pick a new file for an assembly reference that can't be found, showing the old
 * path and browsing for a replacement. The caller fills the dialog through SetupReferenceBrowser;
 * OK then stays usable only while the chosen path names an existing file.
 */
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using Grasshopper.GUI;
namespace ScriptComponents
{
    public partial class BrokenReferenceForm : Form
    {
        public BrokenReferenceForm()
        {
            Load += BrokenReferenceForm_Load;
            InitializeComponent();
        }

        /// <summary>
        /// OK starts disabled when the form first loads, so it stays off until the path box reports
        /// a change.
        /// </summary>
        private void BrokenReferenceForm_Load(object sender, EventArgs e)
        {
            GH_WindowsControlUtil.FixTextRenderingDefault(Controls);
            ButtonOK.Enabled = false;
        }

        /// <summary>
        /// For an old path of C:\libs\Foo.dll, the message and browse prompt name Foo.dll and the
        /// filter becomes ".NET Assembly (*.dll)|*.dll".
        /// </summary>
        public void SetupReferenceBrowser(string oldPath)
        {
            InfoLabel.Text = string.Format("It seems a referenced assembly used by a Script component is no longer available from the expected place. Please locate the file \"{0}\" on your machine. If you do not (or cannot) specify a new path then the script will ignore the reference which could result in compiler errors and a non-functioning script.", System.IO.Path.GetFileName(oldPath));
            OldPathBox.Text = oldPath;
            NewPathBox.Path = oldPath;
            NewPathBox.BrowseText = string.Format("Locate the {0} on your machine", System.IO.Path.GetFileName(oldPath));
            NewPathBox.Filter = string.Format(".NET Assembly (*{0})|*{0}", System.IO.Path.GetExtension(oldPath));
        }

        private void NewPathBox_PathChanged(GH_FolderPathBrowser sender, string nPath)
        {
            try
            {
                // Any failure while checking the path leaves OK disabled.
                ButtonOK.Enabled = System.IO.File.Exists(nPath);
            }
            catch (Exception ex)
            {
                ButtonOK.Enabled = false;
            }
        }
    }
}
