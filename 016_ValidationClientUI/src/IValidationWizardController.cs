namespace ValidationClient.UI
{
  /// <summary>
  /// What a wizard step may do with the wizard that shows it, without knowing the concrete form.
  /// </summary>
  interface IValidationWizardController
  {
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
