using System;

namespace MIROZO.Rhino
{
  /// <summary>Arguments of a display conduit notification.</summary>
  public class NotifyConduitEventArgs : EventArgs { }
}
