using System.Collections.Generic;

namespace TelteRa
{
  /// <summary>A progress report: the state reached and what goes with it (the login page's address, say).</summary>
  public class ProgressInfo
  {
    public ProgressInfo(ProgressState state, IDictionary<object, object> data = null)
    {
      State = state;
      Data = data ?? new Dictionary<object, object>();
    }

    public ProgressState State { get; private set; }
    public IDictionary<object, object> Data { get; private set; }
  }
}
