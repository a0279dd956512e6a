// Stand-in for the CAD host's licence capabilities of a product (which licence choices its licence screen offers).
using System;
namespace Rhino.PlugIns
{
  [Flags]
  public enum LicenseCapabilities
  {
    CanBePurchased = 1,
    CanBeSpecified = 2,
    CanBeEvaluated = 4,
    SupportsRhinoAccounts = 8
  }
}
