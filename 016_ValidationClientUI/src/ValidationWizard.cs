using Eto.Forms;
using ValidationClient.UI.Models;
using ValidationClient.UI.Views;

namespace ValidationClient.UI
{
  /// <summary>
  /// The licence screens for a product: the validation wizard for a licence model, and the expired-licence
  /// notice. The caller reads the outcome when the dialog has closed.
  /// </summary>
  public class ValidationWizard
  {
    public ValidationWizard(LicenseUiModel uiModel)
    {
      UiModel = uiModel;
    }

    public LicenseUiModel UiModel { get; private set; }

    /// <summary>Shows the wizard over the model's ParentWindow until it closes, and answers the model's Result.</summary>
    public LicenseUiModelResult ShowModal()
    {
      new ValidationWizardForm(UiModel).ShowModal(UiModel.ParentWindow);
      return UiModel.Result;
    }

    /// <summary>Shows the expired-licence notice; No means the user chose to close the application.</summary>
    public static DialogResult ShowExpiredMessage(Mode mode, Control owner = null)
    {
      var message = new RhinoExpiredMessage(mode);
      message.ShowModal(owner);
      return message.Result;
    }
  }
}
