/*
 * Read-only view of one intersection event with side A and side B. It holds the event type,
 * indexed parameters and direction values per side, the curve and surface tree nodes involved with
 * their node parameters, and a serial number. IsPointEvent, IsOverlapEvent, IsCCXEvent and
 * IsCSXEvent classify the event by its TYPE. IsValid checks the event against intersection and
 * overlap tolerances, curveA, curveB and surfaceB, and their domains.
 */
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.UI;
using Rhino.DocObjects.Custom;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry.Collections;
using Rhino.Render;

using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
  public interface IOnX_EVENT
  {
    IOnX_EVENT.TYPE m_type { get; }
    /// <summary>
    /// Each SpecialName get_ method takes an index and returns one entry of the named member,
    /// instead of using a property.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    double get_m_a(int index1);
    [System.Runtime.CompilerServices.SpecialName]
    double get_m_b(int index1);
    [System.Runtime.CompilerServices.SpecialName]
    IOnX_EVENT.DIRECTION get_m_dirA(int index1);
    [System.Runtime.CompilerServices.SpecialName]
    IOnX_EVENT.DIRECTION get_m_dirB(int index1);
    /// <summary>
    /// Side A has only a curve node, while side B has both a curve node and a surface node,
    /// matching IsValid's curveA, curveB and surfaceB arguments.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    IOnCurveTreeNode get_m_cnodeA(int index);
    [System.Runtime.CompilerServices.SpecialName]
    double get_m_nodeA_t(int index1);
    [System.Runtime.CompilerServices.SpecialName]
    IOnCurveTreeNode get_m_cnodeB(int index);
    [System.Runtime.CompilerServices.SpecialName]
    IOnSurfaceTreeNode get_m_snodeB(int index);
    /// <summary>
    /// IndexerName publishes this indexer as m_nodeB_t, giving one double per index.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_nodeB_t")]
    double this[int index1] { get; }
    uint m_x_eventsn { get; }
    void Dump(ref OnTextLog text_log);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, double intersection_tolerance, double overlap_tolerance, IOnCurve curveA, IOnInterval curveA_domain, IOnCurve curveB, IOnInterval curveB_domain, IOnSurface surfaceB, IOnInterval surfaceB_domain0, IOnInterval surfaceB_domain1);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointEvent();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsOverlapEvent();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCCXEvent();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsCSXEvent();
    /// <summary>
    /// DIRECTION is int-backed with values 0 to 7; 0 is no_x_dir.
    /// </summary>
    public enum DIRECTION : int
    {
      no_x_dir = 0,
      at_end_dir = 1,
      from_above_dir = 2,
      from_below_dir = 3,
      from_on_dir = 4,
      to_above_dir = 5,
      to_below_dir = 6,
      to_on_dir = 7,
    }

    /// <summary>
    /// Each of ccx and csx has a point and an overlap value; 0 means no event.
    /// </summary>
    public enum TYPE : int
    {
      no_x_event = 0,
      ccx_point = 1,
      ccx_overlap = 2,
      csx_point = 3,
      csx_overlap = 4,
    }
  }
}
