/*
 * First page of the new-button wizard: two radio buttons choose whether the toolbar item is a
 * separator or a bitmap button. The choice is written straight into the item held in the owning
 * form's WizardData, so the form and its other pages read the same state. Every check change
 * re-runs the page-activation logic to refresh the form's navigation buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rhino.UI;

namespace Toolbars.NewButtonWizard
{
  internal class NewButtonWizardMainUserControl : UserControl
  {
    private readonly NewButtonWizardForm m_MainForm = null;

    private NewButtonWizardMainUserControl()
    {
      InitializeComponent();
    }

    public NewButtonWizardMainUserControl(NewButtonWizardForm mainForm)
    {
      m_MainForm = mainForm;
      InitializeComponent();
    }

    public void OnSetPageActive(NewButtonWizardForm mainForm)
    {
      // Enabled logic
      bool v = (ButtonType != ToolBarItem.kButtonType.Separator);
      // Previous is always disabled here, and Next is enabled only for a bitmap button, so
      // choosing Separator turns both off.
      mainForm.EnablePreviousAndNext(false, v);
    }

    /// <summary>
    /// Toggling one radio fires CheckedChanged on both buttons. Both handlers route here and read
    /// only the Separator button, so the two calls agree.
    /// </summary>
    void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      ButtonType = radioButtonSeparator.Checked ? ToolBarItem.kButtonType.Separator : ToolBarItem.kButtonType.Bitmap;
      OnSetPageActive(MainForm);
    }

    void radioButtonNormal_CheckedChanged(object sender, EventArgs e)
    {
      radioButton_CheckedChanged(sender, e);
    }

    void radioButtonSeparator_CheckedChanged(object sender, EventArgs e)
    {
      radioButton_CheckedChanged(sender, e);
    }

    private NewButtonWizardForm MainForm
    {
      get
      {
        return m_MainForm;
      }
    }

    public ToolBarItem.kButtonType ButtonType
    {
      get { return MainForm.WizardData.m_ToolBarItem.ButtonType; }
      set { MainForm.WizardData.m_ToolBarItem.ButtonType = value; }
    }

    #region Component Designer generated code

    //UserControl overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewButtonWizardMainUserControl));
      this.radioButtonSeparator = new System.Windows.Forms.RadioButton();
      this.radioButtonNormal = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // radioButtonSeparator
      // 
      resources.ApplyResources(this.radioButtonSeparator, "radioButtonSeparator");
      this.radioButtonSeparator.Name = "radioButtonSeparator";
      this.radioButtonSeparator.UseVisualStyleBackColor = true;
      this.radioButtonSeparator.CheckedChanged += new System.EventHandler(this.radioButtonSeparator_CheckedChanged);
      // 
      // radioButtonNormal
      // 
      resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
      this.radioButtonNormal.Checked = true;
      this.radioButtonNormal.Name = "radioButtonNormal";
      this.radioButtonNormal.TabStop = true;
      this.radioButtonNormal.UseVisualStyleBackColor = true;
      this.radioButtonNormal.CheckedChanged += new System.EventHandler(this.radioButtonNormal_CheckedChanged);
      // 
      // NewButtonWizardMainUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.radioButtonSeparator);
      this.Controls.Add(this.radioButtonNormal);
      this.Name = "NewButtonWizardMainUserControl";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    private System.Windows.Forms.RadioButton radioButtonSeparator;
    private System.Windows.Forms.RadioButton radioButtonNormal;
    #endregion
  }
}
