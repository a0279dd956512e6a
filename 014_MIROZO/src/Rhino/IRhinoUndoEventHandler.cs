/*
 * Declares an obsolete undo handler interface exposing one get-only description string.
 */
using System;


namespace MIROZO.Rhino
{
  [System.Obsolete("See Rhino.Commands.CustomUndoEventArgs for equivalent functionality")]
  public interface IRhinoUndoEventHandler
  {
    string m_description { get; }
  }
}
