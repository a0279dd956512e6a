using System;
using System.Windows.Forms;

namespace Toolbars.NewButtonWizard
{
  /// <summary>
  /// Toolbar button creation wizard macro name user control
  /// </summary>
  internal partial class NewButtonWizardMacroNameUserControl : UserControl
  {
    /// <summary>
    /// private so that it cannot be called by client code.
    /// </summary>
    private NewButtonWizardMacroNameUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the NewButtonWizardMacroNameUserControl class.
    /// </summary>
    public NewButtonWizardMacroNameUserControl(NewButtonWizardForm mainForm)
    {
      // Assigned before InitializeComponent so that any TextChanged raised while the designer code
      // sets the text box already sees the owning form.
      m_MainForm = mainForm;
      InitializeComponent();
    }

    private void NewButtonWizardMacroNameUserControl_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        LoadOutsideDesigner();
      }
    }

    /// <summary>
    /// Loads properties into UI. This is only called if the object is
    /// up and running, not when it's loaded in the designer.
    /// </summary>
    /// <remarks>Requires an object graph to be here, so that its properties can be injected into the UI.</remarks>
    private void LoadOutsideDesigner()
    {
      if (!DesignMode)
      {
        // Proposes a name from the file's macro table. Setting Text raises TextChanged, which
        // re-runs OnSetPageActive, so Next starts enabled only if this name is non-blank.
        textBoxName.Text = MainForm.File.Macros.NewItemName(string.Empty);
      }
    }

    #region UI handlers
    /// <summary>
    /// Called when this wizard user control is set to be the currently
    /// active user control.
    /// 
    /// Enables and disables the Next and Back buttons to control 
    /// what the user can and cannot do.
    /// </summary>
    public void OnSetPageActive(NewButtonWizardForm mainForm)
    {
      if (null != mainForm)
      {
        // Next needs a name with at least one non-whitespace character. A name of only spaces
        // trims to empty and keeps Next disabled.
        mainForm.EnablePreviousAndNext(true, (false == string.IsNullOrEmpty(textBoxName.Text.Trim())));
      }
    }

    private void textBoxName_TextChanged(object sender, EventArgs e)
    {
      OnSetPageActive(MainForm);
    }
    #endregion

    private NewButtonWizardForm MainForm { get { return m_MainForm; } }
    private readonly NewButtonWizardForm m_MainForm;
  }
}
