namespace InstallLicense.View
{
  /// <summary>
  /// Interface to control a validation wizard control
  /// </summary>
  /// <remarks>Used to decouple ViewModel from concrete types</remarks>
  public interface IValidationWizardController
  {
    /// <summary>
    /// Exposes the Next button and the current content so that steps can reach them without knowing
    /// the concrete wizard type.
    /// </summary>
    Eto.Forms.Button NextButton { get; }
    Eto.Forms.Control MainContent { get; }

    /// <summary>
    /// Steps navigate by pushing the next step. Pop goes back to the previous one.
    /// </summary>
    void Push(ViewModels.BaseValidationStep step);
    void Pop();
    void Close();
    void Hide();
  }
}
