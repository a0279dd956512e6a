using Eto.Forms;
using EtoUI.Model;
using Newtonsoft.Json;
using Rhino.Collections;
using Rhino.PlugIns;
using Rhino.Runtime;
using System;
using System.Net;
using ValidationClient.UI.ViewModels;
using ZooCommon;
using ValidationStatus = TelteRa.License.ValidationStatus;

namespace ValidationClient.UI.Models
{
  /// <summary>
  /// Outcome of the wizard, written by the steps before they close it.
  /// </summary>
  public enum LicenseUiModelResult : uint
  {
    Closed,
    ExitApplication,
    Undefined,
    Standalone,
    CloudZoo,
    ZooAutoDetect,
    StandaloneRemoveValidation
  }

  /// <summary>
  /// Callback that receives whether the server could be reached.
  /// </summary>
  public delegate void CanPingZooServerDelegate(bool canPing);

  public class LicenseUiModel : System.ComponentModel.INotifyPropertyChanged
  {
    #region private variables

    private EtoUI.Model.Registration registration;
    private DbContext context;

    #endregion

    #region events

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    #endregion

    public CanPingZooServerDelegate CanPingZooServer;

    #region constructors

    public LicenseUiModel(ZooClientParameters parameters)
      : this(parameters, null)
    {
    }

    public ZooLicense License { get; set; } = new ZooLicense();

    /// <summary>
    /// A null licence is replaced with an empty one, so License is never null after construction.
    /// </summary>
    public LicenseUiModel(ZooClientParameters parameters, ZooLicense license)
    {
      ZooClientParameters = parameters;
      if (license == null)
        License = new ZooLicense();
      else
        this.License = license;
    }

    #endregion

    #region member functions

    /// <summary>
    /// The root widget of the validation UI. If this control is null, the UI was
    /// invoked from Rhino, and not from a Grasshopper of Script Editor node.
    /// </summary>
    public Control ParentWindow { get; set; }

    #endregion

    #region members

    /// <summary>
    /// Either the name or the ip address of the zoo server
    /// </summary>
    public string ZooServerName { get; set; }

    public ZooClientParameters ZooClientParameters { get; private set; }

    ZooDetectionMethod m_ZooDetectionMethod;
    public ZooDetectionMethod ZooDetectionMethod
    {
      get
      {
        return m_ZooDetectionMethod;
      }
      set
      {
        m_ZooDetectionMethod = value;
        if (PropertyChanged != null)
          PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ZooDetectionMethod)));
      }
    }

    /// <summary>
    /// The UI state to show when opening the dialog
    /// </summary>
    public object InitialStep { get; set; }

    /// <summary>
    /// Set if the validation process failed and the error message to show
    /// </summary>
    public string InitialErrorMessage { get; set; }

    /// <summary>
    /// Whether the license file should be saved to disk once validating
    /// </summary>
    public bool SaveLicenseToFile { get; set; }

    /// <summary>
    /// True if the License was not found on the device and the registration process was skipped
    /// This is set to false if any zoo product is no longer licensed and the user goes through
    /// the UI to reregister.
    /// </summary>
    public bool SkipRegistration { get; set; }

    /// <summary>
    /// True if the license was not found and was called from any zoo product
    /// </summary>
    public bool CalledFromZoo { get; set; }

    /// <summary>
    /// Process exit code
    /// </summary>
    public ValidationStatus? ExitCode { get; set; }

    /// <summary>
    /// Software Language
    /// </summary>
    public UInt32 Locale { get; set; }

    /// <summary>
    /// Proxy to use for web request
    /// </summary>
    public IWebProxy Proxy { get; set; }

    /// <summary>
    /// Created on first use and reused after that.
    /// </summary>
    public DbContext DbContext => context ?? (context = new DbContext());

    /// <summary>
    /// Base url of the validation server to ping
    /// </summary>
    public string ValidationServer { get; set; }

    /// <summary>
    /// Url to hit with a HEAD request to test if the validation server exists
    /// and is listening on port 80
    /// </summary>
    public string PingUrl => ValidationServer + "/ping";

    /// <summary>
    /// Url to post validation info
    /// </summary>
    public string ValidationUrl => ValidationServer + "/license/validate";

    /// <summary>
    /// True if we should skip prompting the user for Cloud Zoo login and instead
    /// always do a standalone validation.
    /// </summary>
    public bool SkipLoginPrompt { get; set; }

    public bool CloudZooUserIsLoggedIn { get; set; }

    /// <summary>
    /// The display name of the currently logged in user
    /// </summary>
    public string CloudZooLoggedInUserName { get; set; }

    /// <summary>
    /// Retrieves an action to log the user out of the active session
    /// </summary>
    public Func<bool> CloudZooLogoutAction { get; set; }

    /// <summary>
    /// If true, the nav buttons will show to enable user to begin zoo 
    /// registration process
    /// </summary>
    public bool ShowRemoveLicenseButton { get; set; }

    internal string ErrorMessage { get; set; }

    /// <summary>
    /// Created on first use and shared by every step through BaseValidationStep.
    /// </summary>
    public EtoUI.Model.Registration Registration => registration ?? (registration = new EtoUI.Model.Registration());

    #endregion

    internal IValidationWizardController Controller { get; set; }

    public LicenseUiModelResult Result { get; set; }

    #region member functions

    /// <summary>
    /// The expiry date is copied only when the licence expires, so a non-expiring licence keeps its
    /// current DateToExpire.
    /// </summary>
    public void SetLicenseData(LicenseData licenseData)
    {
      License.Header.BuildType = (ZooCommon.LicenseBuildType)licenseData.BuildType;
      if (licenseData.LicenseExpires)
        License.Data.DateToExpire = licenseData.DateToExpire;
      ErrorMessage = licenseData.ErrorMessage;
      License.Data.IsUpgradeFromPreviousVersion = licenseData.IsUpgradeFromPreviousVersion;
      License.Data.LicenseCount = licenseData.LicenseCount;
      License.Data.LicenseTitle = licenseData.LicenseTitle;
      License.Data.ProductIcon = licenseData.ProductIcon;
      License.Data.ProductLicense = licenseData.ProductLicense;
      License.Data.RequiresOnlineValidation = licenseData.RequiresOnlineValidation;
      License.Data.SerialNumber = licenseData.SerialNumber;
    }

    /// <summary>
    /// Order of precedence: an explicit initial step, then an error message, then an unfinished
    /// manual validation, then Welcome.
    /// </summary>
    internal BaseValidationStep GetInitialStep()
    {
      var step = InitialStep as BaseValidationStep;
      if (step != null)
        return step;

      if (!string.IsNullOrWhiteSpace(InitialErrorMessage))
      {
        // Error, show error message at first step
        return new ErrorStep(this, InitialErrorMessage, ErrorStep.DefaultSupportContact);
      }

      // Needs Controller to be set already. ValidateManually is pushed first so that Back from
      // EnterValidationCode returns to it.
      if (!string.IsNullOrWhiteSpace(Settings.GetSetting("ManualValidationInProgress")))
      {
        // If the permanent setting "ManualValidationInProgress" is not empty, this means the last validation was manual and that the user didn't
        // complete validation. We then show them the step they left off at, which should be the enter validation code step.
        Controller.Push(new ValidateManually(this));
        return new EnterValidationCode(this);
      }

      // Return default step
      return new Welcome(this);
    }

    #endregion
  }
}
