/*
 * Bit flags that combine with OR: for example, 1 | 4 gives 5.
 */
using System;

namespace ZooCommon
{
  [Flags]
  public enum LicenseCapabilities
  {
    NoCapabilities = 0,
    CanBePurchased = 1,
    CanBeSpecified = 2,
    CanBeEvaluated = 4,
    EvaluationIsExpired = 8
  }
}
