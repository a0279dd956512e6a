/*
 * Process exit codes, where zero is success and one is failure.
 */
namespace ZooCommon
{
  public enum ExitCode
  {
    Success = 0,
    Failure = 1
  }
}
