namespace ValidationClient.UI.Views
{
  /// <summary>Which expired-licence notice RhinoExpiredMessage shows.</summary>
  public enum Mode
  {
    ClassicProduction,
    WipExpired
  }
}
