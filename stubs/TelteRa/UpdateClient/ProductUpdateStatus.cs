// Stands in for the update client's report of a product's update state.
using System;

namespace TelteRaUpdateClient
{
  public class ProductUpdateStatus
  {
    public bool IsUpdateAvailable { get; set; }
    public bool IsUpdateDownloading { get; set; }
    public double DownloadPercentComplete { get; set; }
    public Version DownloadingVersion { get; set; }
    public Version AvailableVersion { get; set; }
    public DateTime LastCheckDate { get; set; }
    public string InstallerPath { get; set; }
    public Uri LastCheckUri { get; set; }
  }
}
