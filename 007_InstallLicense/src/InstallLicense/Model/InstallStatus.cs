namespace InstallLicense.Model
{
  /// <summary>
  /// Public status of the installation attempt.
  /// Failed is a recoverable error, ie redo the install. NoCheck is not a fatal error and license file won't be scrubbed
  /// </summary>
  public enum InstallStatus
  {
    Pending,
    Failed,
    NoCheck,
    Complete
  }
}
