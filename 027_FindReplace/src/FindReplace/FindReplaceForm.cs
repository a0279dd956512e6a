/*
 * Hosts a FindReplaceControl that is bound to a SearchProvider in a fixed-size, topmost tool
 * window. The designer setup runs first and sizes the form. The constructor then builds the
 * control around the same SearchProvider, docks it to fill the form and adds it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FindReplace
{
	internal class FindReplaceForm : Form
	{
		#region myStuff
		private readonly SearchProvider _state;
		internal readonly FindReplaceControl findReplaceControl;
		#endregion

		private System.ComponentModel.IContainer components;

		public FindReplaceForm(SearchProvider state)
		{
			_state = state;

			// Required for Windows Form Designer support
			this.InitializeComponent();

			findReplaceControl = new FindReplaceControl(_state);
			SuspendLayout();
			findReplaceControl.Dock = DockStyle.Fill;
			findReplaceControl.Location = new Point(0, 0);
			findReplaceControl.Name = "findReplaceControl";
			findReplaceControl.Size = new System.Drawing.Size(360, 41);
			findReplaceControl.TabIndex = 0;
			ResumeLayout(false);
			this.Controls.Add(findReplaceControl);
			PerformLayout();
			// Makes Enter in the dialog press the control's find button, so the control must exist
			// before this line runs.
			this.AcceptButton = findReplaceControl.findButton;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the docked control is disposed by the
			// form's own control collection.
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
			this.SuspendLayout();
			// 
			// FindReplaceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 130);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(600, 400);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 164);
			this.Name = "FindReplaceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Find and Replace";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
