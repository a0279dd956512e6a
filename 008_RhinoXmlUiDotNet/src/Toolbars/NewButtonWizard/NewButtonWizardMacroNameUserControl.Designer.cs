namespace Toolbars.NewButtonWizard
{
  partial class NewButtonWizardMacroNameUserControl
  {
    #region General Code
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
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewButtonWizardMacroNameUserControl));
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxScript = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // textBoxName
      // 
      resources.ApplyResources(this.textBoxName, "textBoxName");
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // textBoxScript
      // 
      this.textBoxScript.AcceptsReturn = true;
      resources.ApplyResources(this.textBoxScript, "textBoxScript");
      this.textBoxScript.Name = "textBoxScript";
      // 
      // NewButtonWizardMacroNameUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textBoxScript);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textBoxName);
      this.Controls.Add(this.label1);
      this.Name = "NewButtonWizardMacroNameUserControl";
      this.Load += new System.EventHandler(this.NewButtonWizardMacroNameUserControl_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxScript;
  }
}
