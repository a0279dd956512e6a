using System.Runtime.InteropServices;

namespace Toolbars
{
  /// <summary>
  /// The host's native licence-expiry messages (rhcommon_c). No job calls them here; the declarations only compile.
  /// </summary>
  static class UnsafeNativeMethods
  {
    /// <summary>Licence manager run-time modes, as the legacy SDK's RuntimeMode numbers them.</summary>
    public enum LicenseManagerRuntimeModeConsts
    {
      NormalMode = 0,
      ViewerMode = 1,
      BetaMode = 2,
      EvalLimitSavesMode = 3,
      EvalTimedMode = 4,
      InvalidMode = 100
    }

    /// <summary>The run-time mode of the expiry message with the serial number.</summary>
    [DllImport("rhcommon_c")]
    public static extern int CRhRhinoExpiredMessage_ModeFromSerialNumber(int serialNumber);
  }
}
