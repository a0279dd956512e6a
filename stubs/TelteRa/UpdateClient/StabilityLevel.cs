// Stands in for the update client's update tracks, from the most to the least stable.
namespace TelteRaUpdateClient
{
  public enum StabilityLevel
  {
    ServiceRelease,
    ServiceReleaseCandidate,
    ServiceReleaseDaily,
    TrunkDaily
  }
}
