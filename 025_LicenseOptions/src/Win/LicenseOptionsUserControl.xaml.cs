using System.Windows;
using System.Windows.Controls;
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
  }
}
