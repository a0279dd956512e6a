/*
 * Obsolete point styles whose values jump from 3 to 50, 100 and 101, so casting other integers
 * yields unnamed values.
 */
using System;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.Display.DisplayPipeline for equivalent functionality")]
  public enum PointStyle
  {
      RPS_SINGLE_DOT = 1, 
      RPS_DOUBLE_DOT = 2, 
      RPS_TRIPLE_DOT = 3,
      RPS_VARIABLE_DOT = 50,
      RPS_CONTROL_POINT = 100,
      RPS_ACTIVE_POINT = 101
  }
}
