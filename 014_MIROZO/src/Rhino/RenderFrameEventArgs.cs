/*
 * Event data for render frame events, carrying no values.
 */
using System;

namespace MIROZO.Rhino
{
 [ System.Obsolete() ] public class RenderFrameEventArgs : EventArgs
 {
  public RenderFrameEventArgs()
  {
  }
 }
}
