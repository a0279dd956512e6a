/*
 * Names the login and lease steps that a ProgressInfo report can carry.
 */
namespace TelteRa
{
  public enum ProgressState
  {
    AwaitingLogin,
    InitiatingLogin,
    LoginCompleted,
    LoggingOut,
    UpdatingOpenIDToken,
    GettingLease,
    CheckingExistingLease,
    ExistingLeaseFound,
    UsingExistingLease,
    RequestingLease,
    VoidingLease,
    VoidingLeases
  }
}
