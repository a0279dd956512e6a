using System;

namespace MIROZO.OpenNURBS {

  [ObsoleteAttribute()]
  public interface IOnSurfaceTreeBezier : IOnBezierSurface
  {
    /// <summary>
    /// Leaf box bounding this bezier surface, used for distance and containment tests.
    /// </summary>
    IOnSurfaceLeafBox m_leafbox { get; } // pointer to surface leaf box for this bezier surface
  }
}
