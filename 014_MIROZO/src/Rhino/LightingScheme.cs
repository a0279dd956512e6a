/*
 * Obsolete lighting scheme enum; its default value, zero, is LS_NONE.
 */
using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public enum LightingScheme
  {
    LS_NONE = 0,
    LS_DEFAULT_LIGHTING = 1,
    LS_SCENE_LIGHTING = 2,
    LS_CUSTOM_LIGHTING = 3
  }
}
