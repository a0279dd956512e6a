/*
 * Obsolete line join choice: zero, the default, means none; one means rounded.
 */
using System;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public enum eLineJoinStyle
  {
    LJS_NONE = 0,
    LJS_ROUNDED  = 1
  }
}
