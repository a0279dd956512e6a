using MIROZO.OpenNURBS;


using System;

namespace MIROZO.Rhino
{
  /// <summary>
  /// See Rhino.DocObjects.SurfaceObject for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.DocObjects.SurfaceObject for equivalent functionality")]
  public interface IRhinoSurfaceObject : IRhinoBrepObject
  {
    /// <summary>
    /// Surface geometry of this object, which is itself a brep object.
    /// </summary>
    IOnSurface Surface();
  }
}
