/*
 * First registration page, shown through Registration1View, which leads to Registration2 and
 * offers a Skip Registration link. Showing the page resets SkipRegistration, while clicking the
 * link sets it and jumps to ReadyToValidate.
 */
using ValidationClient.UI.Views;
using Eto.Forms;
using Rhino.UI;

namespace ValidationClient.UI.ViewModels
{
  class Registration1 : BaseValidationStep
  {
    public Registration1(Models.LicenseUiModel uiModel)
      : base(uiModel)
    {
      Title = string.Format(Localization.LocalizeString("Validate Your {0} License", 35), uiModel.ZooClientParameters.ProductTitle);
      NextButtonText = DefaultNextButtonText;
      BackButtonText = DefaultBackButtonText;
      LinkText = Localization.LocalizeString("Skip Registration", 38);
    }

    public override void OnShown()
    {
      UiModel.SkipRegistration = false;
      base.OnShown();
    }

    public override void OnLinkClicked()
    {
      UiModel.SkipRegistration = true;
      Controller.Push(new ReadyToValidate(UiModel));
    }

    public override bool OnNextButtonClicked()
    {
      // Next proceeds only if the view validates, and the registration is saved first. If the
      // content is not this view, the base step's handling applies.
      var view = Controller.MainContent as Registration1View;
      if (view != null)
      {
        if (view.Validate())
        {
          UiModel.Registration.Save();
          return true;
        }
        return false;
      }
      else
        return base.OnNextButtonClicked();
    }

    public override Control GetMainContent()
    {
      return new Registration1View(this);
    }

    public override BaseValidationStep GetNextStep()
    {
      return new Registration2(UiModel);
    }
  }
}
