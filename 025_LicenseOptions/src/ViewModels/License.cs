/*
 * Wraps one LicenseStatus as a bindable row of a license list. Read-only properties turn the
 * status into an icon, a title, serial number and license-type text, and six "Visible"/"Collapsed"
 * button states. Six commands run the matching LicenseUtils actions. Every action first checks
 * that a status exists and is in the state its button needs. Buy only opens the purchase UI; the
 * others, on success, either fetch a fresh status or set the new LicenseType in place, then call
 * Redraw. Redraw re-raises change notices and makes the owning control re-run its selection
 * handling. Selection goes the other way, from IsSelected to the parent collection.
 */
using Rhino.PlugIns;
using RhinoWindows.Input;
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Input;

// For localization:
using Loc = Rhino.UI.Localization;

namespace LicenseOptions.ViewModels
{
  #region License

  /// <summary>
  /// The row keeps a reference to its parent LicenseCollection, and through it to that collection's
  /// own Parent, which Redraw and IsSelected both use.
  /// </summary>
  class License : Rhino.ViewModels.NotificationObject
  {
    /// <summary>
    /// Shared by every License instance and shown whenever a status carries no icon of its own.
    /// </summary>
    static Icon _defaultIcon;

    LicenseStatus m_status;

    /// <summary>
    /// Changed only through the IsSelected setter, which keeps the parent collection's selection in
    /// step.
    /// </summary>
    bool m_is_selected;

    /// <summary>
    /// The parent must be non-null, because Redraw and IsSelected dereference it later.
    /// </summary>
    public License(LicenseCollection parent, LicenseStatus status)
    {
      // The icon is built from the plugin resource at 32x32 on the first construction only; later
      // instances reuse the same Icon object.
      if (_defaultIcon == null)
        _defaultIcon = new Icon(Properties.Resources.plugin, new System.Drawing.Size(32, 32));
      
      Parent = parent;
      m_status = status;

      // Initialize commands:
      BuyLicenseClickedCommand = new DelegateCommand(BuyLicenseClicked, null);
      // Each handler below rechecks the license state itself, so running a command whose button
      // should be hidden does nothing.
      EnterLicenseClickedCommand = new DelegateCommand(EnterLicenseClicked, null);
      UseZooClickedCommand = new DelegateCommand(UseZooClicked, null);
      CheckOutClickedCommand = new DelegateCommand(CheckOutClicked, null);
      CheckInClickedCommand = new DelegateCommand(CheckInClicked, null);
      ConvertClickedCommand = new DelegateCommand(ConvertClicked, null);
    }

    #region Commands

    /// <summary>
    /// Works only for evaluation builds. It only shows the purchase UI and does not refresh or
    /// redraw this row.
    /// </summary>
    public void BuyLicenseClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsEvaluation == false)
        return;

      LicenseUtils.ShowBuyLicenseUi(LicenseStatus.ProductId);
    }

    /// <summary>
    /// LicenseOptionsHandler gets true here and false in UseZooClicked; that flag is the only
    /// difference between the two handlers.
    /// </summary>
    public void EnterLicenseClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsEvaluation == false)
        return;

      // Show license options UI box that allows the user to type
      // in a serial number...
      if (LicenseUtils.LicenseOptionsHandler(LicenseStatus.ProductId, LicenseStatus.LicenseTitle, true))
      {
        // Upon success, refresh our status:
        LicenseStatus licenseStatus = LicenseUtils.GetOneLicenseStatus(LicenseStatus.ProductId);

        // If the fresh lookup returns null, the old status stays in place and nothing is redrawn.
        if (licenseStatus != null)
        {
          LicenseStatus = licenseStatus;
          Redraw();
        }
      }
    }

    public void UseZooClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsEvaluation == false)
        return;

      // The same options dialog as EnterLicenseClicked, but with false as the last argument.
      if (LicenseUtils.LicenseOptionsHandler(LicenseStatus.ProductId, LicenseStatus.LicenseTitle, false))
      {
        // Upon success, refresh our status:
        LicenseStatus licenseStatus = LicenseUtils.GetOneLicenseStatus(LicenseStatus.ProductId);

        if (licenseStatus != null)
        {
          LicenseStatus = licenseStatus;
          Redraw();
        }
      }
    }

    /// <summary>
    /// Allowed only when the license is NetworkLoanedOut, which is the state that ConvertClicked
    /// and CheckInClicked leave behind.
    /// </summary>
    public void CheckOutClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsNetworkLoanedOut == false)
        return;

      // On success, only LicenseType is updated on the existing status object. No new status is
      // fetched, so other fields keep their earlier values.
      if (LicenseUtils.CheckOutLicense(LicenseStatus.ProductId))
      {
        LicenseStatus.LicenseType = Rhino.PlugIns.LicenseType.NetworkCheckedOut;
        Redraw();
      }
    }

    public void CheckInClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsNetworkCheckedOut == false)
        return;

      // Check-in reverses check-out: on success, NetworkCheckedOut becomes NetworkLoanedOut again.
      if (LicenseUtils.CheckInLicense(LicenseStatus.ProductId))
      {
        LicenseStatus.LicenseType = Rhino.PlugIns.LicenseType.NetworkLoanedOut;
        Redraw();
      }
    }

    public void ConvertClicked()
    {
      if (LicenseStatus == null)
        return;

      if (IsStandalone == false)
        return;

      // A successful conversion moves a Standalone license straight to NetworkLoanedOut, which
      // then makes the Check Out button visible.
      if (LicenseUtils.ConvertLicense(LicenseStatus.ProductId))
      {
        LicenseStatus.LicenseType = Rhino.PlugIns.LicenseType.NetworkLoanedOut;
        Redraw();
      }
    }

    #endregion

    /// <summary>
    /// Must run after any change to LicenseStatus, because its setter raises no notification. Only
    /// the displayed data and visibility properties are re-raised; IsSelected and the caption
    /// strings are not.
    /// </summary>
    protected void Redraw()
    {
      RaisePropertyChanged(() => ProductIcon);
      RaisePropertyChanged(() => LicenseTitle);
      RaisePropertyChanged(() => SerialNumber);
      RaisePropertyChanged(() => LicenseType);
      RaisePropertyChanged(() => BuyLicenseVisibility);
      RaisePropertyChanged(() => EnterLicenseVisibility);
      RaisePropertyChanged(() => UseZooVisibility);
      RaisePropertyChanged(() => CheckOutLicenseVisibility);
      RaisePropertyChanged(() => CheckInLicenseVisibility);
      RaisePropertyChanged(() => ConvertLicenseVisibility);

      // This makes the list control raise an empty SelectionChanged event, so anything bound to
      // the selected license re-reads it. It requires both Parent and Parent.Parent to be set.
      Parent.Parent.ForceSelectionChanged();
    }

    #region Data Members

    #region Commands

    public ICommand BuyLicenseClickedCommand { get; private set; }

    public ICommand EnterLicenseClickedCommand { get; private set; }

    public ICommand UseZooClickedCommand { get; private set; }

    public ICommand CheckOutClickedCommand { get; private set; }

    public ICommand CheckInClickedCommand { get; private set; }

    public ICommand ConvertClickedCommand { get; private set; }

    #endregion

    #region Visibility Data

    #region Localized strings.
    /// <summary>
    /// Captions are looked up again on every read, with this object passed as context and a fixed
    /// numeric id.
    /// </summary>
    public string BuyLicenseString { get { return Loc.LocalizeString("Buy a License", this, 21); } }
    public string EnterALicenseString { get { return Loc.LocalizeString("Enter a License", this, 16); } }
    public string UseAZooString { get { return Loc.LocalizeString("Use a Zoo", this, 17); } }
    public string CheckOutString { get { return Loc.LocalizeString("Check Out", this, 18); } }
    public string CheckInString { get { return Loc.LocalizeString("Check In", this, 19); } }
    public string ConvertString { get { return Loc.LocalizeString("Convert", this, 20); } }
    #endregion

    /// <summary>
    /// License parent.
    /// </summary>
    public LicenseCollection Parent { get; private set; }

    /// <summary>
    /// License status.
    /// </summary>
    public LicenseStatus LicenseStatus 
    { 
      // The setter stores the new status silently; callers follow it with Redraw.
      get
      {
        return m_status;
      }

      set
      {
        m_status = value;
      }
    }

    /// <summary>
    /// Gets the product icon.
    /// </summary>
    public Icon ProductIcon
    {
      get
      {
        // Falls back to the shared default icon when the status has none.
        if (m_status.ProductIcon != null)
          return m_status.ProductIcon;
        return _defaultIcon;
      }
    }

    /// <summary>
    /// Gets the license title string.
    /// </summary>
    public string LicenseTitle { get { return m_status.LicenseTitle; } }

    /// <summary>
    /// Gets the serial number.
    /// </summary>
    public string SerialNumber { get { return string.Format(Loc.LocalizeString("Serial Number: {0}", 9), m_status.SerialNumber); } }

    /// <summary>
    /// Gets a value indicating whether the PlugIn associated with this license is loaded.
    /// </summary>
    public bool IsPlugInLoaded
    {
      get
      {
        // True exactly when the status carries an icon. The Enter and Use Zoo buttons depend on
        // this.
        if (m_status.ProductIcon == null)
          return false;

        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this license is an evaluation license.
    /// </summary>
    public bool IsEvaluation
    {
      get
      {
        // Reads BuildType, not LicenseType, so an evaluation build can still have any license
        // type. That is why the network and convert visibilities exclude evaluations explicitly.
        if (m_status.BuildType != Rhino.PlugIns.LicenseBuildType.Evaluation)
          return false;
        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether or not this license is standalone.
    /// </summary>
    public bool IsStandalone
    {
      get
      {
        if (m_status.LicenseType != Rhino.PlugIns.LicenseType.Standalone)
          return false;
        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this license is network loaned out.
    /// </summary>
    public bool IsNetworkLoanedOut
    {
      get
      {
        if (m_status.LicenseType != Rhino.PlugIns.LicenseType.NetworkLoanedOut)
          return false;
        return true;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this license is network checked out.
    /// </summary>
    public bool IsNetworkCheckedOut
    {
      get
      {
        if (m_status.LicenseType != Rhino.PlugIns.LicenseType.NetworkCheckedOut)
          return false;
        return true;
      }
    }

    /// <summary>
    /// Buy License button visibility value.
    /// </summary>
    public string BuyLicenseVisibility 
    {
      // The returned strings match the names of WPF Visibility values.
      get
      {
        if (!IsEvaluation)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Enter License button visibility value.
    /// </summary>
    public string EnterLicenseVisibility
    {
      get
      {
        // For example, an evaluation build whose status has no icon shows Buy but collapses both
        // Enter and Use Zoo.
        if (!IsEvaluation || !IsPlugInLoaded)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Zoo button visibility value.
    /// </summary>
    public string UseZooVisibility
    {
      get
      {
        if (!IsEvaluation || !IsPlugInLoaded)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Check out button visibility value.
    /// </summary>
    public string CheckOutLicenseVisibility
    {
      get
      {
        // For example, a NetworkLoanedOut license with an Evaluation build stays collapsed,
        // although CheckOutClicked itself does not test IsEvaluation.
        if (!IsNetworkLoanedOut || IsEvaluation)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Check in button visibility value.
    /// </summary>
    public string CheckInLicenseVisibility
    {
      get
      {
        if (!IsNetworkCheckedOut || IsEvaluation)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Convert button visibility value.
    /// </summary>
    public string ConvertLicenseVisibility
    {
      get
      {
        if (!IsStandalone || IsEvaluation)
          return "Collapsed";

        return "Visible";
      }
    }

    /// <summary>
    /// Gets the license type as a string.
    /// </summary>
    public string LicenseType
    {
      get
      {
        // Each LicenseType value maps to one localized label. Only NetworkCheckedOut adds data,
        // the expiration date.
        switch (m_status.LicenseType)
        {
          case Rhino.PlugIns.LicenseType.Network:
            return Loc.LocalizeString("Zoo: License Released", 10);
          case Rhino.PlugIns.LicenseType.NetworkCheckedOut:
            {
              // With a date, the text reads as checked out until that short date. A null date
              // leaves this block without returning and falls through to the indefinite text
              // below.
              DateTime? date = m_status.CheckOutExpirationDate;
              if (date != null)
              {
                DateTime val = date.Value;
                return string.Format(Loc.LocalizeString("Zoo: License Checked Out Until {0}", 11), val.ToShortDateString());
              }
            }
            return Loc.LocalizeString("Zoo: License Checked Out Indefinitely", 12);
          case Rhino.PlugIns.LicenseType.NetworkLoanedOut:
            return Loc.LocalizeString("Zoo: License In Use", 13);
          case Rhino.PlugIns.LicenseType.Standalone:
            return Loc.LocalizeString("Standalone License", 14);
          // Any LicenseType not listed above, such as one added to the enum later, shows as
          // unknown.
          default:
            return Loc.LocalizeString("Unknown license type", 15);
        }
      }
    }

    #endregion

    /// <summary>
    /// Gets or sets a value indicating whether or not this license is selected in the license list box.
    /// </summary>
    public bool IsSelected 
    {
      get
      {
        return m_is_selected;
      }

      set
      {
        // The parent collection is told only when SetProperty reports a change, so setting the
        // same value again does not call SetSelection.
        if (SetProperty(() => IsSelected, value, ref m_is_selected))
          Parent.SetSelection(this, IsSelected);
      }
    }

    #endregion
  }

  #endregion
}
