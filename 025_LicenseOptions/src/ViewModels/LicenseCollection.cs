using System.Collections.ObjectModel;
using LicenseOptions.Win;

namespace LicenseOptions.ViewModels
{
  /// <summary>
  /// The rows of the licence list in a LicenseOptionsUserControl (its Parent), and the selected row.
  /// </summary>
  class LicenseCollection : ObservableCollection<License>
  {
    public LicenseCollection(LicenseOptionsUserControl parent)
    {
      Parent = parent;
    }

    public LicenseOptionsUserControl Parent { get; private set; }

    /// <summary>
    /// The selected row; null when none is.
    /// </summary>
    public License SelectedLicense { get; private set; }

    /// <summary>
    /// Called by a row whose IsSelected changed. One row is selected at a time, so selecting a row
    /// clears the others.
    /// </summary>
    public void SetSelection(License license, bool isSelected)
    {
      if (!isSelected)
      {
        if (SelectedLicense == license)
          SelectedLicense = null;
        return;
      }

      SelectedLicense = license;
      foreach (var other in this)
      {
        if (other != license)
          other.IsSelected = false;
      }
    }
  }
}
