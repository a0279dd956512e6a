/*
 * Modal dialog that edits a plug-in menu item's type (normal, check or radio), its default enabled
 * and checked state, and its demand-load flag. Edit checks its arguments, backs up the RUI file's
 * bitmaps, and fills the controls through InitializeEditor. It then shows the form, and afterwards
 * either deletes the backup or restores it. OnClosing copies the control values back into the
 * stored item, but only when the result is OK. The C++ and C# buttons open a code form for the
 * same item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Rhino;
using Rhino.UI;
using Rhino.UI.Help;
using HelpComponent = RhinoWindows.Forms.Help.HelpComponent;

namespace RhinoXmlUiDotNet.Menu_Editor
{
  sealed class MenuItemPluInProperties : System.Windows.Forms.Form
  {
    static internal DialogResult Edit(IWin32Window owner,
                                    Rhino.UI.RuiFile rui_file,
                                    ref EditMenuItem item)
    {
      if (rui_file == null)
      {
        throw new ArgumentNullException("rui_file");
      }
      if (null == item)
      {
        throw new ArgumentNullException("item");
      }

      try
      {
        MenuItemPluInProperties form = new MenuItemPluInProperties();
        // The backup is taken before the dialog opens, so bitmap changes made while it is open can
        // be discarded unless the user confirms.
        rui_file.Bitmaps.MakeBackup();
        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        form.InitializeEditor(rui_file, ref item);
        // A null owner falls back to Rhino's main window, so the modal dialog still has a parent.
        if (owner == null)
        {
          owner = RhinoApp.MainWindow();
        }
        Cursor.Current = System.Windows.Forms.Cursors.Default;
        DialogResult rc = form.ShowDialog(owner);
        // Only OK keeps bitmap changes; Cancel, closing the window or any other result restores
        // the backup.
        if (rc == System.Windows.Forms.DialogResult.OK)
        {
          rui_file.Bitmaps.DeleteBackup();
        }
        else
        {
          rui_file.Bitmaps.RestoreBackup();
        }
        form.Dispose();
        return rc;
      }
      catch (System.Exception e)
      {
        // Any exception is reported through Rhino and the caller gets Abort instead of a dialog
        // result.
        Rhino.Runtime.HostUtils.ExceptionReport(e);
      }
      return DialogResult.Abort;
    }

    private MenuItemPluInProperties() : base()
    {
      InitializeComponent();
      // The helper components below are registered in this container, so Dispose(bool) releases
      // them along with the form.
      if (components == null)
      {
        components = new System.ComponentModel.Container();
      }
      m_InitializeFormOrUserControlComponent = new InitializeFormOrUserControlComponent(components, this);

      // This is the form-wide help topic; controls in the same group share one more specific topic
      // each.
      m_HelpComponent = HelpComponent.New(this, "IDH_MENU_EDITOR_PLUGIN_PROPERTIES", true, components);
      m_HelpComponent.AddHelpRequest(radioButtonNormal, "MENU_EDITOR_PLUGIN_PROPERTIES_TYPE");
      m_HelpComponent.AddHelpRequest(radioButtonCheck, "MENU_EDITOR_PLUGIN_PROPERTIES_TYPE");
      m_HelpComponent.AddHelpRequest(radioButtonRadio, "MENU_EDITOR_PLUGIN_PROPERTIES_TYPE");
      m_HelpComponent.AddHelpRequest(checkBoxEnabled, "MENU_EDITOR_PLUGIN_PROPERTIES_STATE");
      m_HelpComponent.AddHelpRequest(checkBoxChecked, "MENU_EDITOR_PLUGIN_PROPERTIES_STATE");
      m_HelpComponent.AddHelpRequest(checkBoxDemandLoad, "MENU_EDITOR_PLUGIN_PROPERTIES_DEMAND_LOAD");
      m_HelpComponent.AddHelpRequest(buttonCpp, "MENU_EDITOR_PLUGIN_PROPERTIES_GENERATE_CODE");
      m_HelpComponent.AddHelpRequest(buttonCSharp, "MENU_EDITOR_PLUGIN_PROPERTIES_GENERATE_CODE");
    }

    private void InitializeEditor(RuiFile rui_file, ref EditMenuItem item)
    {
      m_RuiFile = rui_file;
      m_EditMenuItem = item;

      // Any item type other than check or radio selects the Normal button.
      if (m_EditMenuItem.ItemType == Rhino.UI.MenuItem.kItemType.check)
      {
        radioButtonCheck.Checked = true;
      }
      else if (m_EditMenuItem.ItemType == Rhino.UI.MenuItem.kItemType.radio)
      {
        radioButtonRadio.Checked = true;
      }
      else
      {
        radioButtonNormal.Checked = true;
      }

      checkBoxEnabled.Checked = m_EditMenuItem.IsEnabled;
      checkBoxChecked.Checked = m_EditMenuItem.IsChecked;
      checkBoxDemandLoad.Checked = m_EditMenuItem.IsDemandLoadUpdatePlugIn;
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
      base.OnClosing(e);
      // The controls are written back only when the dialog closes with OK, so Cancel leaves the
      // item untouched.
      if (DialogResult == System.Windows.Forms.DialogResult.OK)
      {
        if (radioButtonCheck.Checked)
        {
          m_EditMenuItem.ItemType = Rhino.UI.MenuItem.kItemType.check;
        }
        else if (radioButtonRadio.Checked)
        {
          m_EditMenuItem.ItemType = Rhino.UI.MenuItem.kItemType.radio;
        }
        else
        {
          m_EditMenuItem.ItemType = Rhino.UI.MenuItem.kItemType.normal;
        }

        // The checkbox states are copied as they are, whatever type was chosen above.
        m_EditMenuItem.IsEnabled = checkBoxEnabled.Checked;
        m_EditMenuItem.IsChecked = checkBoxChecked.Checked;
        m_EditMenuItem.IsDemandLoadUpdatePlugIn = checkBoxDemandLoad.Checked;
      }
    }

    private RuiFile File
    {
      get
      {
        return m_RuiFile;
      }
    }

    private void buttonCpp_Click(object sender, EventArgs e)
    {
      // The flag is true here and false for the C# button. Both pass the stored item, which still
      // holds the values loaded at open, not unconfirmed edits in this form.
      MenuItemUpdateCodeForm.Edit(this, File, m_EditMenuItem, true);
    }

    private void buttonCSharp_Click(object sender, EventArgs e)
    {
      MenuItemUpdateCodeForm.Edit(this, File, m_EditMenuItem, false);
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      // This uses the same topic id as the form-level help component.
      HelpDictionary.Dictionary.DoHelp("IDH_MENU_EDITOR_PLUGIN_PROPERTIES");
    }

    protected override void Dispose(bool disposing)
    { 
      if (disposing)
      {
        // The container holds the tooltip and the help and initialization components, so disposing
        // it releases them.
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuItemPluInProperties));
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.checkBoxDemandLoad = new System.Windows.Forms.CheckBox();
      this.checkBoxChecked = new System.Windows.Forms.CheckBox();
      this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
      this.radioButtonRadio = new System.Windows.Forms.RadioButton();
      this.radioButtonCheck = new System.Windows.Forms.RadioButton();
      this.radioButtonNormal = new System.Windows.Forms.RadioButton();
      this.buttonCpp = new System.Windows.Forms.Button();
      this.buttonCSharp = new System.Windows.Forms.Button();
      this.labelPlugIn = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelDefaults = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.labelType = new MIROZO.WinForms.RMAUISeparatorLabel();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Image = global::RhinoXmlUiDotNet.Properties.Resources.help16x16;
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonOK
      // 
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.UseVisualStyleBackColor = true;
      // 
      // buttonCancel
      // 
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.UseVisualStyleBackColor = true;
      // 
      // checkBoxDemandLoad
      // 
      resources.ApplyResources(this.checkBoxDemandLoad, "checkBoxDemandLoad");
      this.checkBoxDemandLoad.Name = "checkBoxDemandLoad";
      this.toolTip1.SetToolTip(this.checkBoxDemandLoad, resources.GetString("checkBoxDemandLoad.ToolTip"));
      this.checkBoxDemandLoad.UseVisualStyleBackColor = true;
      // 
      // checkBoxChecked
      // 
      resources.ApplyResources(this.checkBoxChecked, "checkBoxChecked");
      this.checkBoxChecked.Name = "checkBoxChecked";
      this.toolTip1.SetToolTip(this.checkBoxChecked, resources.GetString("checkBoxChecked.ToolTip"));
      this.checkBoxChecked.UseVisualStyleBackColor = true;
      // 
      // checkBoxEnabled
      // 
      resources.ApplyResources(this.checkBoxEnabled, "checkBoxEnabled");
      this.checkBoxEnabled.Name = "checkBoxEnabled";
      this.toolTip1.SetToolTip(this.checkBoxEnabled, resources.GetString("checkBoxEnabled.ToolTip"));
      this.checkBoxEnabled.UseVisualStyleBackColor = true;
      // 
      // radioButtonRadio
      // 
      resources.ApplyResources(this.radioButtonRadio, "radioButtonRadio");
      this.radioButtonRadio.Name = "radioButtonRadio";
      this.radioButtonRadio.TabStop = true;
      this.toolTip1.SetToolTip(this.radioButtonRadio, resources.GetString("radioButtonRadio.ToolTip"));
      this.radioButtonRadio.UseVisualStyleBackColor = true;
      // 
      // radioButtonCheck
      // 
      resources.ApplyResources(this.radioButtonCheck, "radioButtonCheck");
      this.radioButtonCheck.Name = "radioButtonCheck";
      this.radioButtonCheck.TabStop = true;
      this.toolTip1.SetToolTip(this.radioButtonCheck, resources.GetString("radioButtonCheck.ToolTip"));
      this.radioButtonCheck.UseVisualStyleBackColor = true;
      // 
      // radioButtonNormal
      // 
      resources.ApplyResources(this.radioButtonNormal, "radioButtonNormal");
      this.radioButtonNormal.Name = "radioButtonNormal";
      this.radioButtonNormal.TabStop = true;
      this.toolTip1.SetToolTip(this.radioButtonNormal, resources.GetString("radioButtonNormal.ToolTip"));
      this.radioButtonNormal.UseVisualStyleBackColor = true;
      // 
      // buttonCpp
      // 
      this.buttonCpp.Image = global::RhinoXmlUiDotNet.Properties.Resources.CPlusPlus;
      resources.ApplyResources(this.buttonCpp, "buttonCpp");
      this.buttonCpp.Name = "buttonCpp";
      this.toolTip1.SetToolTip(this.buttonCpp, resources.GetString("buttonCpp.ToolTip"));
      this.buttonCpp.UseVisualStyleBackColor = true;
      this.buttonCpp.Click += new System.EventHandler(this.buttonCpp_Click);
      // 
      // buttonCSharp
      // 
      this.buttonCSharp.Image = global::RhinoXmlUiDotNet.Properties.Resources.CSharp;
      resources.ApplyResources(this.buttonCSharp, "buttonCSharp");
      this.buttonCSharp.Name = "buttonCSharp";
      this.toolTip1.SetToolTip(this.buttonCSharp, resources.GetString("buttonCSharp.ToolTip"));
      this.buttonCSharp.UseVisualStyleBackColor = true;
      this.buttonCSharp.Click += new System.EventHandler(this.buttonCSharp_Click);
      // 
      // labelPlugIn
      // 
      resources.ApplyResources(this.labelPlugIn, "labelPlugIn");
      this.labelPlugIn.Name = "labelPlugIn";
      this.labelPlugIn.RMAUI_UseSpecialColor = false;
      // 
      // labelDefaults
      // 
      resources.ApplyResources(this.labelDefaults, "labelDefaults");
      this.labelDefaults.Name = "labelDefaults";
      this.labelDefaults.RMAUI_UseSpecialColor = false;
      // 
      // labelType
      // 
      resources.ApplyResources(this.labelType, "labelType");
      this.labelType.Name = "labelType";
      this.labelType.RMAUI_UseSpecialColor = false;
      // 
      // toolTip1
      // 
      this.toolTip1.IsBalloon = true;
      // 
      // MenuItemPluInProperties
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonCSharp);
      this.Controls.Add(this.buttonCpp);
      this.Controls.Add(this.checkBoxDemandLoad);
      this.Controls.Add(this.labelPlugIn);
      this.Controls.Add(this.checkBoxChecked);
      this.Controls.Add(this.labelDefaults);
      this.Controls.Add(this.checkBoxEnabled);
      this.Controls.Add(this.radioButtonRadio);
      this.Controls.Add(this.radioButtonCheck);
      this.Controls.Add(this.radioButtonNormal);
      this.Controls.Add(this.labelType);
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonCancel);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MenuItemPluInProperties";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion // Windows Form Designer generated code

    /// <summary>
    /// Set by InitializeEditor before the dialog is shown; null until then.
    /// </summary>
    private Rhino.UI.RuiFile m_RuiFile;
    /// <summary>
    /// Read by the code buttons and updated by OnClosing on OK.
    /// </summary>
    private EditMenuItem m_EditMenuItem;

    private Button buttonHelp;
    private Button buttonOK;
    private Button buttonCancel;
    private readonly HelpComponent m_HelpComponent;
    private readonly InitializeFormOrUserControlComponent m_InitializeFormOrUserControlComponent;
    private CheckBox checkBoxDemandLoad;
    private MIROZO.WinForms.RMAUISeparatorLabel labelPlugIn;
    private CheckBox checkBoxChecked;
    private MIROZO.WinForms.RMAUISeparatorLabel labelDefaults;
    private CheckBox checkBoxEnabled;
    private RadioButton radioButtonRadio;
    private RadioButton radioButtonCheck;
    private RadioButton radioButtonNormal;
    private MIROZO.WinForms.RMAUISeparatorLabel labelType;
    private Button buttonCpp;
    private Button buttonCSharp;
    private ToolTip toolTip1;
    private System.ComponentModel.IContainer components;
  }
}
