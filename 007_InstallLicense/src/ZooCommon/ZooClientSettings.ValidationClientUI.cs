using System;

namespace ZooCommon
{
  public static partial class ZooClientSettings
  {
    /// <summary>This computer's name, as a licence records its owner.</summary>
    public static string LocalHostName()
    {
      return Environment.MachineName;
    }
  }
}
