using System.Runtime.InteropServices;

namespace Zoo5Client
{
  /// <summary>
  /// The events interface of RhinoLicense (connection points). It has no events: results reach the
  /// client as messages posted to its main window.
  /// </summary>
  [ComVisible(true)]
  [Guid(RhinoLicense.EventsId)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface _IRhinoLicenseEvents
  {
  }
}
