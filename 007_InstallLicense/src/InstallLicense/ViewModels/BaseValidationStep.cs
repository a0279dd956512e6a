using Eto;
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.Model;
using InstallLicense.View;
using TelteRa.License;
using Rhino;
using Rhino.UI;

namespace InstallLicense.ViewModels
{
  /// <summary>
  /// Base wizard step
  /// </summary>
  public abstract class BaseValidationStep
  {
    public static string DefaultNextButtonText = Localization.LocalizeString("Continue", 34);
    public static string DefaultBackButtonText = Localization.LocalizeString("Back", 37);

    /// <summary>
    /// Must be set before the convenience properties below are read, since they dereference it.
    /// </summary>
    public ValidateData Data { get; set; }

    // convenience properties that routine to Data (and clean things up a bit)
    public DbContext DbContext{get{return Data.DbContext;}}
    public Registration Registration{get{return Data.Registration;}}
    public IValidationWizardController Controller { get { return Data.Controller; } }

    protected BaseValidationStep(ValidateData data)
    {
      Data = data;
    }

    /// <summary>
    /// Title to display on panel
    /// </summary>
    public string Title { get; set; }
    /// <summary>
    /// Text to display.
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    /// Button text for next button.  If empty button is hidden.
    /// </summary>
    public string NextButtonText { get; set; }
    /// <summary>
    /// The next button is available only when it has text; a step with no NextButtonText cannot
    /// advance.
    /// </summary>
    public virtual bool CanGoNext { get { return !string.IsNullOrEmpty(NextButtonText); } }

    /// <summary>
    /// Button text for back button.  Default is to hide button
    /// </summary>
    public string BackButtonText { get; set; }
    public virtual bool CanGoBack { get { return !string.IsNullOrEmpty(BackButtonText); } }

    /// <summary>
    /// Image to use on sidebar
    /// </summary>
    public Image PanelSidebarImage { get; set; }

    /// <summary>
    /// Text for the link
    /// </summary>
    public string LinkText { get; set; }

    /// <summary>
    /// Return true to let the wizard move on; return false when the step has already navigated
    /// itself through Controller.
    /// </summary>
    public virtual bool OnNextButtonClicked()
    {
      return true; // continue by default
    }

    public virtual bool OnBackButtonClicked()
    {
      return true; // continue by default
    }

    public virtual void OnShown()
    {
      Util.Log("Panel {0} shown", GetType().FullName);
    }

    /// <summary>
    /// Null by default, meaning this step has no following step.
    /// </summary>
    public virtual BaseValidationStep GetNextStep()
    {
      return null;
    }

    public virtual Control GetMainContent()
    {
      var label = new Label
      {
        Text = Text,
        TextAlignment = TextAlignment.Center
      };
      return new TableRow(label);
    }

    /// <summary>
    /// No link is shown unless LinkText is set; the link calls OnLinkClicked.
    /// </summary>
    public virtual Control GetHelpContent()
    {
      if (!string.IsNullOrEmpty(LinkText))
      {
        var button = new LinkButton
        {
          Text = LinkText
        };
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
