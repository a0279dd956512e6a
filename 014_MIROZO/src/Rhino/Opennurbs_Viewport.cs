/*
 * Holds two obsolete enums, one for display pipeline notifications and one for frame-buffer fill
 * modes.
 */
using System;
using System.Security;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  #region OPENGL (Standard) viewports

  /// <summary>
  /// Notifiers for pipelines - obsolete
  /// </summary>
  [Obsolete("See Rhino.Display.DisplayConduit for equivalent functionality")]
  public enum ConduitNotifiers
  {
    /// <summary>
    /// Values start at 1, so a default-initialized ConduitNotifiers (0) matches none of the named
    /// members.
    /// </summary>
    PipelineAdded           = 1,
    PipelineDeleted         = 2,
    PipelineCloned          = 3,
    PipelineOpened          = 4,
    PipelineClosed          = 5,
    FrameSizeChanged        = 6,
    ProjectionChanged       = 7
  }

  [Obsolete]
  public enum FrameBufferFillMode : uint
  {
    FBFM_DEFAULT_COLOR      = 1,
    FBFM_SOLID_COLOR        = 2,
    FBFM_GRADIENT_2_COLOR   = 3,
    FBFM_GRADIENT_4_COLOR   = 4,
    FBFM_BITMAP             = 5,
    /// <summary>
    /// 0xFFFFFFFF is the largest uint value.
    /// </summary>
    FBFM_FORCE32BIT         = 0xFFFFFFFF
  }

  #endregion
}
