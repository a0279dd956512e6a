/*
 * Obsolete line end cap choice: zero, the default, means none; one means rounded.
 */
using System;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public enum eLineEndCapStyle
  {
    LECS_NONE = 0,
    LECS_ROUNDED = 1
  }
}
