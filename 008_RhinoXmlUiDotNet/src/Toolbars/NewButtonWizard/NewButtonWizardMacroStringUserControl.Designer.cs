namespace Toolbars.NewButtonWizard
{
  partial class NewButtonWizardMacroStringUserControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewButtonWizardMacroStringUserControl));
      this.labelButtonText = new System.Windows.Forms.Label();
      this.textBoxButtonText = new System.Windows.Forms.TextBox();
      this.labelMenuText = new System.Windows.Forms.Label();
      this.textBoxMenuText = new System.Windows.Forms.TextBox();
      this.labelHelpText = new System.Windows.Forms.Label();
      this.textBoxHelpText = new System.Windows.Forms.TextBox();
      this.labelTooltip = new System.Windows.Forms.Label();
      this.textBoxTooltip = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // labelButtonText
      // 
      resources.ApplyResources(this.labelButtonText, "labelButtonText");
      this.labelButtonText.Name = "labelButtonText";
      // 
      // textBoxButtonText
      // 
      resources.ApplyResources(this.textBoxButtonText, "textBoxButtonText");
      this.textBoxButtonText.Name = "textBoxButtonText";
      // 
      // labelMenuText
      // 
      resources.ApplyResources(this.labelMenuText, "labelMenuText");
      this.labelMenuText.Name = "labelMenuText";
      // 
      // textBoxMenuText
      // 
      resources.ApplyResources(this.textBoxMenuText, "textBoxMenuText");
      this.textBoxMenuText.Name = "textBoxMenuText";
      // 
      // labelHelpText
      // 
      resources.ApplyResources(this.labelHelpText, "labelHelpText");
      this.labelHelpText.Name = "labelHelpText";
      // 
      // textBoxHelpText
      // 
      resources.ApplyResources(this.textBoxHelpText, "textBoxHelpText");
      this.textBoxHelpText.Name = "textBoxHelpText";
      // 
      // labelTooltip
      // 
      resources.ApplyResources(this.labelTooltip, "labelTooltip");
      this.labelTooltip.Name = "labelTooltip";
      // 
      // textBoxTooltip
      // 
      resources.ApplyResources(this.textBoxTooltip, "textBoxTooltip");
      this.textBoxTooltip.Name = "textBoxTooltip";
      // 
      // NewButtonWizardMacroStringUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.textBoxTooltip);
      this.Controls.Add(this.labelButtonText);
      this.Controls.Add(this.textBoxButtonText);
      this.Controls.Add(this.labelMenuText);
      this.Controls.Add(this.textBoxMenuText);
      this.Controls.Add(this.labelHelpText);
      this.Controls.Add(this.textBoxHelpText);
      this.Controls.Add(this.labelTooltip);
      this.Name = "NewButtonWizardMacroStringUserControl";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Label labelButtonText;
    private System.Windows.Forms.TextBox textBoxButtonText;
    private System.Windows.Forms.Label labelMenuText;
    private System.Windows.Forms.TextBox textBoxMenuText;
    private System.Windows.Forms.Label labelHelpText;
    private System.Windows.Forms.TextBox textBoxHelpText;
    private System.Windows.Forms.Label labelTooltip;
    private System.Windows.Forms.TextBox textBoxTooltip;
  }
}
