/*
 * Declares a read-only view of one node in a surface tree. It exposes the node's domain intervals,
 * bounding box, two serial numbers and three byte-sized type and memory fields. It also offers
 * validity checks, leaf lookup by an (s, t) parameter pair, neighbour and containing-node
 * navigation, and lower and upper distance bounds against other surface nodes, curve tree nodes or
 * points. Navigation methods return the concrete OnSurfaceTreeNode, while FindLeaf and the
 * distance methods use the interface type.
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
  [System.Obsolete]
  public interface IOnSurfaceTreeNode
  {
    /// <summary>
    /// IndexerName publishes this int-indexed getter as m_domain to languages without indexer
    /// syntax; each index returns one IOnInterval.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("m_domain")]
    IOnInterval this[int index1] { get; }
    IOnBoundingBox m_bbox { get; }
    uint m_treesn { get; }
    uint m_nodesn { get; }
    byte m_nodetype { get; }
    byte m_nodemem { get; }
    byte m_bezmem { get; }
    /// <summary>
    /// MarshalAs U1 passes the bool as a single byte across interop; the same attribute is used on
    /// every bool in these files.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();
    /// <summary>
    /// The IsValid overloads add text_log, level, side and surface in that order, so a shorter call
    /// matches a shorter overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level, int side);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level, int side, IOnSurface surface);
    IOnSurfaceTreeNode FindLeaf(double s, double t);
    IOnSurfaceTreeNode FindLeaf(double s, double t, int quadrant);
    [return: MarshalAs(UnmanagedType.U1)]
    bool AdjustParameter();
    OnSurfaceTreeNode NextLeaf();
    OnSurfaceTreeNode PrevLeaf();
    OnSurfaceTreeNode TreeContaining(IOnInterval Urange, IOnInterval Vrange);
    OnSurfaceTreeNode NorthNode();
    OnSurfaceTreeNode SouthNode();
    OnSurfaceTreeNode EastNode();
    OnSurfaceTreeNode WestNode();
    int SplitDir();
    /// <summary>
    /// Each target type (surface node, curve node, point) has both a lower-bound and an upper-bound
    /// overload.
    /// </summary>
    double MinimumDistanceLowerBound(IOnSurfaceTreeNode other);
    double MinimumDistanceLowerBound(IOnCurveTreeNode other);
    double MinimumDistanceLowerBound(IOn3dPoint P);
    double MinimumDistanceUpperBound(IOnSurfaceTreeNode other);
    double MinimumDistanceUpperBound(IOnCurveTreeNode other);
    double MinimumDistanceUpperBound(IOn3dPoint P);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnCurveTreeNode other);
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsNearSingularity(double s0, double s1);
  }
}
