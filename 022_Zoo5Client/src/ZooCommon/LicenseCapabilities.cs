using System;

namespace ZooCommon
{
  /// <summary>
  /// Bit flags that combine, for example CanBeEvaluated | EvaluationIsExpired is 0x0C.
  /// </summary>
  [Flags]
  public enum LicenseCapabilities
  {
    NoCapabilities        = 0x00000000, // License has no capabilities
    CanBePurchased        = 0x00000001, // License can be purchased
    CanBeSpecified        = 0x00000002, // License can be specified
    CanBeEvaluated        = 0x00000004, // License can be evaulated
    EvaluationIsExpired   = 0x00000008  // License's trial period has expired
  }
}
