/*
 * Process exit codes: Success is zero, and Failure takes the next value, one.
 */
namespace ZooCommon
{
  public enum ExitCode
  {
    Success = 0,
    Failure,
  }
}
