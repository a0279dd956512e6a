using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete interface; callers get a compiler warning pointing to the named replacement.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality") ]
  public interface IOnCMX_EVENT
  {
    enum TYPE
    {
      no_cmx_event = 0,     /* no event occured in the surface calculation */
      cmx_point = 1,        /* point intersection event occured in the surface calculation */
      /// <summary>
      /// The values are fixed integers and should not be renumbered, since callers may store them.
      /// </summary>
      cmx_overlap = 2
    };
  }
}
