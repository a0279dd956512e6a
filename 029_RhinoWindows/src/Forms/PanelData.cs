using System;
using System.Windows.Forms;
using RhinoWindows.Controls;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Class that holds one instance of a dockable panel
  /// </summary>
  class PanelData
  {
    #region members

    /// <summary>
    /// The type of panel we are hosting
    /// </summary>
    public Type PanelType { get; set; }

    /// <summary>
    /// The instance id of our panel
    /// </summary>
    public Guid PlugInId { get; set; }

    /// <summary>
    /// NONE of the hosts. This is the native window from which all the hosts are derived.
    /// </summary>
    public IWin32Window Window { get; set; }

    /// <summary>
    /// The host for a WindowsFormsElementHost, used when using Rhino5 and WPF hosted panels
    /// </summary>
    public WpfElementHost WpfHost { get; set; }
    
    /// <summary>
    /// The host for an Eto.Wpf.Forms.WpfElementHost, used when using Rhino6 and Wpf hosted panels
    /// </summary>
    public EtoElementHost EtoHost { get; set; }

    /// <summary>
    /// The panel container in either WindowsForms, WPF or Eto.Forms
    /// </summary>
    public object PanelObject { get; set; }

    /// <summary>
    /// Returns the first non-null of Window, WpfHost and EtoHost, or null when none is set.
    /// </summary>
    public IWin32Window Host
    {
      get
      {
        if (Window != null)
          return Window;
        if (WpfHost != null)
          return WpfHost;
        return EtoHost;
      }
    }

    #endregion
  }
}
