using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Rhino.UI;

using LicenseOptions.ViewModels;

namespace LicenseOptions.Win
{
  /// <summary>
  /// Interaction logic for LicenseOptionsUserControl.xaml
  /// </summary>
  public partial class LicenseOptionsUserControl : UserControl
  {
    public LicenseOptionsUserControl()
    {
      // This must run before ConvertTextBlock or any other named element is used.
      InitializeComponent();
    }

    /// <summary>
    /// Raises the licence list's SelectionChanged again, with nothing added or removed, so that its
    /// selection handling re-runs after a row's licence has changed.
    /// </summary>
    public void ForceSelectionChanged()
    {
      LicenseListBox.RaiseEvent(new SelectionChangedEventArgs(Selector.SelectionChangedEvent, new object[0], new object[0]));
    }
  }
}
