namespace Toolbars.NewButtonWizard
{
  partial class NewButtonWizardMacroUserControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewButtonWizardMacroUserControl));
      this.listBoxMacros = new Rhino.UI.Controls.MacroListBox();
      this.radioButtonExisting = new System.Windows.Forms.RadioButton();
      this.radioButtonNoMacro = new System.Windows.Forms.RadioButton();
      this.radioButtonNew = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.checkBoxCopy = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // listBoxMacros
      // 
      resources.ApplyResources(this.listBoxMacros, "listBoxMacros");
      this.listBoxMacros.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.listBoxMacros.FormattingEnabled = true;
      this.listBoxMacros.Name = "listBoxMacros";
      this.listBoxMacros.Sorted = true;
      this.listBoxMacros.SelectedValueChanged += new System.EventHandler(this.listBoxMacros_SelectedValueChanged);
      // 
      // radioButtonExisting
      // 
      resources.ApplyResources(this.radioButtonExisting, "radioButtonExisting");
      this.radioButtonExisting.Checked = true;
      this.radioButtonExisting.Name = "radioButtonExisting";
      this.radioButtonExisting.TabStop = true;
      this.radioButtonExisting.UseVisualStyleBackColor = true;
      this.radioButtonExisting.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // radioButtonNoMacro
      // 
      resources.ApplyResources(this.radioButtonNoMacro, "radioButtonNoMacro");
      this.radioButtonNoMacro.Name = "radioButtonNoMacro";
      this.radioButtonNoMacro.UseVisualStyleBackColor = true;
      this.radioButtonNoMacro.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // radioButtonNew
      // 
      resources.ApplyResources(this.radioButtonNew, "radioButtonNew");
      this.radioButtonNew.Name = "radioButtonNew";
      this.radioButtonNew.UseVisualStyleBackColor = true;
      this.radioButtonNew.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // checkBoxCopy
      // 
      resources.ApplyResources(this.checkBoxCopy, "checkBoxCopy");
      this.checkBoxCopy.Name = "checkBoxCopy";
      this.checkBoxCopy.UseVisualStyleBackColor = true;
      // 
      // NewButtonWizardMacroUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkBoxCopy);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.radioButtonNew);
      this.Controls.Add(this.radioButtonNoMacro);
      this.Controls.Add(this.radioButtonExisting);
      this.Controls.Add(this.listBoxMacros);
      this.Name = "NewButtonWizardMacroUserControl";
      this.Load += new System.EventHandler(this.NewButtonWizardMacroUserControl_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private Rhino.UI.Controls.MacroListBox listBoxMacros;
    private System.Windows.Forms.RadioButton radioButtonExisting;
    private System.Windows.Forms.RadioButton radioButtonNoMacro;
    private System.Windows.Forms.RadioButton radioButtonNew;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox checkBoxCopy;
  }
}
