namespace Toolbars.NewButtonWizard
{
  partial class NewButtonWizardMacroBitmapsUserControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewButtonWizardMacroBitmapsUserControl));
      this.buttonBitmapL = new System.Windows.Forms.Button();
      this.buttonBitmapN = new System.Windows.Forms.Button();
      this.buttonBitmapS = new System.Windows.Forms.Button();
      this.buttonEditLarge = new System.Windows.Forms.Button();
      this.buttonEditNormal = new System.Windows.Forms.Button();
      this.buttonEditSmall = new System.Windows.Forms.Button();
      this.buttonAll = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // buttonBitmapL
      // 
      resources.ApplyResources(this.buttonBitmapL, "buttonBitmapL");
      this.buttonBitmapL.Name = "buttonBitmapL";
      this.buttonBitmapL.UseVisualStyleBackColor = true;
      // 
      // buttonBitmapN
      // 
      resources.ApplyResources(this.buttonBitmapN, "buttonBitmapN");
      this.buttonBitmapN.Name = "buttonBitmapN";
      this.buttonBitmapN.UseVisualStyleBackColor = true;
      // 
      // buttonBitmapS
      // 
      resources.ApplyResources(this.buttonBitmapS, "buttonBitmapS");
      this.buttonBitmapS.Name = "buttonBitmapS";
      this.buttonBitmapS.UseVisualStyleBackColor = true;
      // 
      // buttonEditLarge
      // 
      resources.ApplyResources(this.buttonEditLarge, "buttonEditLarge");
      this.buttonEditLarge.Name = "buttonEditLarge";
      this.buttonEditLarge.UseVisualStyleBackColor = true;
      // 
      // buttonEditNormal
      // 
      resources.ApplyResources(this.buttonEditNormal, "buttonEditNormal");
      this.buttonEditNormal.Name = "buttonEditNormal";
      this.buttonEditNormal.UseVisualStyleBackColor = true;
      // 
      // buttonEditSmall
      // 
      resources.ApplyResources(this.buttonEditSmall, "buttonEditSmall");
      this.buttonEditSmall.Name = "buttonEditSmall";
      this.buttonEditSmall.UseVisualStyleBackColor = true;
      // 
      // buttonAll
      // 
      resources.ApplyResources(this.buttonAll, "buttonAll");
      this.buttonAll.Name = "buttonAll";
      this.buttonAll.UseVisualStyleBackColor = true;
      // 
      // NewButtonWizardMacroBitmapsUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buttonAll);
      this.Controls.Add(this.buttonEditSmall);
      this.Controls.Add(this.buttonEditNormal);
      this.Controls.Add(this.buttonEditLarge);
      this.Controls.Add(this.buttonBitmapL);
      this.Controls.Add(this.buttonBitmapN);
      this.Controls.Add(this.buttonBitmapS);
      this.Name = "NewButtonWizardMacroBitmapsUserControl";
      this.ResumeLayout(false);

    }
    #endregion

    private System.Windows.Forms.Button buttonBitmapL;
    private System.Windows.Forms.Button buttonBitmapN;
    private System.Windows.Forms.Button buttonBitmapS;
    private System.Windows.Forms.Button buttonEditLarge;
    private System.Windows.Forms.Button buttonEditNormal;
    private System.Windows.Forms.Button buttonEditSmall;
    private System.Windows.Forms.Button buttonAll;
  }
}
