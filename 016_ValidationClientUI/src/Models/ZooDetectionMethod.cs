namespace ValidationClient.UI.Models
{
  /// <summary>How the Zoo server is found: by the licence manager, or by the name the user gives.</summary>
  public enum ZooDetectionMethod
  {
    Automatic,
    Manual
  }
}
