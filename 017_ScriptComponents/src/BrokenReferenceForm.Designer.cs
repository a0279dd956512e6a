using Microsoft.VisualBasic;
using System.Windows.Forms;
using Grasshopper.GUI;
using System.Drawing;
namespace ScriptComponents
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class BrokenReferenceForm : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ButtonPanel = new Panel();
            ButtonOK = new Button();
            ButtonCancel = new Button();
            LayoutTable = new TableLayoutPanel();
            NewPathBox = new GH_FolderPathBrowser();
            NewPathBox.PathChanged += new GH_FolderPathBrowser.PathChangedEventHandler(NewPathBox_PathChanged);
            NewPathLabel = new Label();
            InfoLabel = new Label();
            OldPathLabel = new Label();
            Separator = new GH_HorizontalSeparator();
            OldPathBox = new TextBox();
            ButtonPanel.SuspendLayout();
            LayoutTable.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            ButtonPanel.Controls.Add(ButtonOK);
            ButtonPanel.Controls.Add(ButtonCancel);
            ButtonPanel.Dock = DockStyle.Bottom;
            ButtonPanel.Location = new Point(0, 138);
            ButtonPanel.Name = "ButtonPanel";
            ButtonPanel.Padding = new Padding(0, 8, 0, 0);
            ButtonPanel.Size = new Size(603, 32);
            ButtonPanel.TabIndex = 0;
            // 
            // ButtonOK
            // 
            ButtonOK.DialogResult = DialogResult.OK;
            ButtonOK.Dock = DockStyle.Right;
            ButtonOK.Location = new Point(443, 8);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.Size = new Size(80, 24);
            ButtonOK.TabIndex = 1;
            ButtonOK.Text = "OK";
            ButtonOK.UseVisualStyleBackColor = true;
            // 
            // ButtonCancel
            // 
            ButtonCancel.DialogResult = DialogResult.Cancel;
            ButtonCancel.Dock = DockStyle.Right;
            ButtonCancel.Location = new Point(523, 8);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.Size = new Size(80, 24);
            ButtonCancel.TabIndex = 0;
            ButtonCancel.Text = "Cancel";
            ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // LayoutTable
            // 
            LayoutTable.ColumnCount = 2;
            LayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100.0f));
            LayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            LayoutTable.Controls.Add(NewPathBox, 1, 3);
            LayoutTable.Controls.Add(NewPathLabel, 0, 3);
            LayoutTable.Controls.Add(InfoLabel, 0, 0);
            LayoutTable.Controls.Add(OldPathLabel, 0, 2);
            LayoutTable.Controls.Add(Separator, 0, 1);
            LayoutTable.Controls.Add(OldPathBox, 1, 2);
            LayoutTable.Dock = DockStyle.Fill;
            LayoutTable.Location = new Point(0, 0);
            LayoutTable.Name = "LayoutTable";
            LayoutTable.RowCount = 4;
            LayoutTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0f));
            LayoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 10.0f));
            LayoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 21.0f));
            LayoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0f));
            LayoutTable.Size = new Size(603, 138);
            LayoutTable.TabIndex = 1;
            // 
            // NewPathBox
            // 
            NewPathBox.BackColor = SystemColors.Window;
            NewPathBox.BorderStyle = BorderStyle.FixedSingle;
            NewPathBox.BrowseText = "";
            NewPathBox.Dock = DockStyle.Fill;
            NewPathBox.Filter = "";
            NewPathBox.Location = new Point(100, 118);
            NewPathBox.Margin = new Padding(0);
            NewPathBox.Name = "NewPathBox";
            NewPathBox.Path = "";
            NewPathBox.RequireExisting = true;
            NewPathBox.Size = new Size(503, 20);
            NewPathBox.TabIndex = 2;
            // 
            // NewPathLabel
            // 
            NewPathLabel.AutoSize = true;
            NewPathLabel.Dock = DockStyle.Fill;
            NewPathLabel.Location = new Point(1, 119);
            NewPathLabel.Margin = new Padding(1);
            NewPathLabel.Name = "NewPathLabel";
            NewPathLabel.Size = new Size(98, 18);
            NewPathLabel.TabIndex = 3;
            NewPathLabel.Text = "New Reference:";
            NewPathLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // InfoLabel
            // 
            InfoLabel.AutoSize = true;
            LayoutTable.SetColumnSpan(InfoLabel, 2);
            InfoLabel.Dock = DockStyle.Fill;
            InfoLabel.Location = new Point(10, 10);
            InfoLabel.Margin = new Padding(10);
            InfoLabel.Name = "InfoLabel";
            InfoLabel.Size = new Size(583, 67);
            InfoLabel.TabIndex = 0;
            InfoLabel.Text = "<message>";
            InfoLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // OldPathLabel
            // 
            OldPathLabel.AutoSize = true;
            OldPathLabel.Dock = DockStyle.Fill;
            OldPathLabel.Location = new Point(1, 98);
            OldPathLabel.Margin = new Padding(1);
            OldPathLabel.Name = "OldPathLabel";
            OldPathLabel.Size = new Size(98, 19);
            OldPathLabel.TabIndex = 1;
            OldPathLabel.Text = "Old Reference:";
            OldPathLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Separator
            // 
            LayoutTable.SetColumnSpan(Separator, 2);
            Separator.DisplayMode = Grasshopper.GUI.GH_SeparatorDisplay.Line;
            Separator.Dock = DockStyle.Fill;
            Separator.Location = new Point(0, 87);
            Separator.Margin = new Padding(0);
            Separator.Name = "Separator";
            Separator.Size = new Size(603, 10);
            Separator.TabIndex = 2;
            // 
            // OldPathBox
            // 
            OldPathBox.BorderStyle = BorderStyle.FixedSingle;
            OldPathBox.Dock = DockStyle.Fill;
            OldPathBox.Location = new Point(100, 97);
            OldPathBox.Margin = new Padding(0);
            OldPathBox.Name = "OldPathBox";
            OldPathBox.ReadOnly = true;
            OldPathBox.Size = new Size(503, 20);
            OldPathBox.TabIndex = 4;
            // 
            // BrokenReferenceForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(603, 170);
            Controls.Add(LayoutTable);
            Controls.Add(ButtonPanel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "BrokenReferenceForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.Manual;
            Text = "Assembly Reference could not be resolved";
            ButtonPanel.ResumeLayout(false);
            LayoutTable.ResumeLayout(false);
            LayoutTable.PerformLayout();
            ResumeLayout(false);
        }

        internal virtual Panel ButtonPanel { get; private set; }
        internal virtual Button ButtonOK { get; private set; }
        internal virtual Button ButtonCancel { get; private set; }
        internal virtual TableLayoutPanel LayoutTable { get; private set; }
        internal virtual Label InfoLabel { get; private set; }
        internal virtual Label OldPathLabel { get; private set; }
        internal virtual GH_HorizontalSeparator Separator { get; private set; }
        internal virtual Label NewPathLabel { get; private set; }
        internal virtual TextBox OldPathBox { get; private set; }
        internal virtual GH_FolderPathBrowser NewPathBox { get; private set; }
    }
}
