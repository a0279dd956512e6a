/*
 * Defines the common shape of every wizard page. Each step holds its texts and a reference to the
 * shared LicenseUiModel, and the wizard form binds its title, buttons and content to these
 * members. The form calls OnNextButtonClicked, and only when that returns true does it ask
 * GetNextStep for a page to push. OnShown runs when a page becomes current.
 */
using Eto.Forms;
using ValidationClient.UI.Models;

namespace ValidationClient.UI.ViewModels
{
  abstract class BaseValidationStep
  {
    public static string DefaultNextButtonText = Rhino.UI.Localization.LocalizeString("Continue", 34);
    public static string DefaultBackButtonText = Rhino.UI.Localization.LocalizeString("Back", 37);

    public LicenseUiModel UiModel { get; set; }
    public EtoUI.Model.DbContext DbContext => UiModel.DbContext;
    public EtoUI.Model.Registration Registration => UiModel.Registration;
    public IValidationWizardController Controller => UiModel.Controller;

    public string Title { get; set; }
    public string Text { get; set; }
    public string NextButtonText { get; set; }
    /// <summary>
    /// A step with no next-button text hides its Next button, and subclasses may override this to
    /// add conditions.
    /// </summary>
    public virtual bool CanGoNext => !string.IsNullOrEmpty(NextButtonText);
    public string BackButtonText { get; set; }
    public virtual bool CanGoBack => !string.IsNullOrEmpty(BackButtonText);
    public Eto.Drawing.Image PanelSidebarImage { get; set; }
    public string LinkText { get; set; }

    protected BaseValidationStep(LicenseUiModel uiModel)
    {
      this.UiModel = uiModel;
    }

    public virtual bool OnNextButtonClicked()
    {
      return true;
    }

    public virtual bool OnBackButtonClicked()
    {
      return true;
    }

    public virtual void OnShown()
    {
      Util.Log("Panel {0} shown", GetType().FullName);
    }

    /// <summary>
    /// Null keeps the wizard on the current step after Next.
    /// </summary>
    public virtual BaseValidationStep GetNextStep()
    {
      return null;
    }

    public virtual Control GetMainContent()
    {
      return new TableRow(
        new TableCell(
          new Label
          {
            Text = Text,
            TextAlignment = TextAlignment.Center
          }
          )
        );
    }

    public virtual Control GetHelpContent()
    {
      // Without link text there is no help control, and the form's help area stays empty.
      if (!string.IsNullOrEmpty(LinkText))
      {
        var button = new LinkButton { Text = LinkText };
        button.Click += (sender, e) => OnLinkClicked();
        return button;
      }
      return null;
    }

    public virtual void OnLinkClicked()
    {

    }
  }
}
