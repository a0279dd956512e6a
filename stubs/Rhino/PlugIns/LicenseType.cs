// Stand-in for the CAD host's licence types (how a product's licence is held on this computer).
namespace Rhino.PlugIns
{
  public enum LicenseType { Standalone, Network, NetworkLoanedOut, NetworkCheckedOut }
}
