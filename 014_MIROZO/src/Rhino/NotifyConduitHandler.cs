/*
 * Declares a handler that receives the sender and a NotifyConduitEventArgs.
 */
namespace MIROZO.Rhino
{
  public delegate void NotifyConduitHandler(object source, NotifyConduitEventArgs e);
}
