// Stand-in for the CAD host's collapsible section contract (RDK UI).
using System;
namespace Rhino.UI.Controls
{
  public interface ICollapsibleSection : IWindow, IHasCppImplementation
  {
    int Height { get; }
    bool Hidden { get; }
    bool InitiallyExpanded { get; }
    Guid Id { get; }
    string SettingsTag { get; }
    bool Collapsible { get; }
    System.Drawing.Color BackgroundColor { get; set; }
    IRdkViewModel ViewModel { get; }
  }
}
