using System; 
using Rhino.Runtime;
using Rhino.UI;
using Rhino.UI.Controls;
using System.Windows.Forms;

namespace Toolbars.NewButtonWizard
{
  /// <summary>
  /// Toolbar button creation wizard macro user control
  /// </summary>
  internal partial class NewButtonWizardMacroUserControl : UserControl
  {
    /// <summary>
    /// private so that it cannot be called by client code.
    /// </summary>
    private NewButtonWizardMacroUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the NewButtonWizardMacroUserControl class.
    /// </summary>
    public NewButtonWizardMacroUserControl(NewButtonWizardForm mainForm)
    {
      // Set before InitializeComponent. SelectedMacro and MacroSource read MainForm, so MainForm
      // must be non-null before they are used.
      m_MainForm = mainForm;
      InitializeComponent();
    }

    private void NewButtonWizardMacroUserControl_Load(object sender, EventArgs e)
    {
      if (HostUtils.RunningInRhino && null != MainForm && null != MainForm.File)
      {
        // The list is filled only inside Rhino with a loaded file. Otherwise it stays empty, and
        // Existing can never enable Next.
        listBoxMacros.Initialize(MainForm.File.Macros, Guid.Empty, Guid.Empty);
      }
    }

    #region UI handlers
    private void listBoxMacros_SelectedValueChanged(object sender, EventArgs e)
    {
      Macro macro = listBoxMacros.SelectedItem as Macro;
      // No selection, or an item that is not a Macro, stores Guid.Empty. This keeps Next disabled
      // while the source is Existing.
      SelectedMacro = macro == null ? Guid.Empty : macro.ID;
      OnSetPageActive(MainForm);
    }

    #region radio buttons
    /// <summary>
    /// All three radio buttons share this handler, which fires for both the unchecked and the newly
    /// checked button. Reading Checked makes both calls give the same result.
    /// </summary>
    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonNew.Checked)
      {
        MacroSource = NewButtonWizardData.kMacroSource.New;
      }
      else if (radioButtonNoMacro.Checked)
      {
        MacroSource = NewButtonWizardData.kMacroSource.None;
      }
      else
      {
        MacroSource = NewButtonWizardData.kMacroSource.Existing;
      }
      // The previous SelectedMacro is kept while the list is disabled, so switching back to
      // Existing restores the Next state.
      listBoxMacros.Enabled = (MacroSource == NewButtonWizardData.kMacroSource.Existing);
      OnSetPageActive(MainForm);
    }
    #endregion
    #endregion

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
        if (MacroSource == NewButtonWizardData.kMacroSource.Existing)
        {
          // Existing requires a chosen macro. New and None have nothing to pick here.
          mainForm.EnablePreviousAndNext(true, (SelectedMacro != Guid.Empty));
        }
        else
        {
          mainForm.EnablePreviousAndNext(true, true);
        }
      }
    }

    public Guid SelectedMacro
    {
      get { return MainForm.WizardData.SelectedMacro; }
      set { MainForm.WizardData.SelectedMacro = value; }
    }

    public NewButtonWizardData.kMacroSource MacroSource
    {
      get { return MainForm.WizardData.MacroSource; }
      set { MainForm.WizardData.MacroSource = value; }
    }

    private NewButtonWizardForm MainForm { get { return m_MainForm; } }
    private readonly NewButtonWizardForm m_MainForm;
  }
}
