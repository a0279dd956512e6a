/*
 * Declares a node of a curve tree. Its operations are validity checks, leaf lookup by parameter,
 * stepping to neighbouring leaves, distance bounds against other nodes and points, subtree lookup
 * by interval, and splitting at a parameter. A node exposes its domain, bounding box, serial
 * numbers and node kind as read-only values.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnCurveTreeNode
  {
    /// <summary>
    /// Each successive IsValid overload adds one argument, from none up to a log, level, side and
    /// curve.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level, int side);

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, int level, int side, IOnCurve curve);

    /// <summary>
    /// FindLeaf returns the interface type, while NextLeaf and PrevLeaf return concrete
    /// OnCurveTreeNode objects.
    /// </summary>
    IOnCurveTreeNode FindLeaf(double t);
    IOnCurveTreeNode FindLeaf(double t, int side);

    [return: MarshalAs(UnmanagedType.U1)]
    bool AdjustParameter();

    OnCurveTreeNode NextLeaf();
    OnCurveTreeNode PrevLeaf();

    double MinimumDistanceLowerBound(IOnCurveTreeNode other );
    double MinimumDistanceLowerBound(IOn3dPoint P );
    double MinimumDistanceUpperBound(IOnSurfaceTreeNode other );
    double MinimumDistanceUpperBound(IOnCurveTreeNode other );
    double MinimumDistanceUpperBound(IOn3dPoint P );
    double MaximumDistanceUpperBound(IOnCurveTreeNode other );
    double MaximumDistanceUpperBound(IOn3dPoint P );


    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnSurfaceTreeNode other );
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOnCurveTreeNode other );
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsFartherThan(double d, IOn3dPoint P );

    IOnCurveTreeNode TreeContaining(IOnInterval range);

    /// <summary>
    /// Split hands back two nodes through ref arguments, so the caller's variables must be
    /// assigned, even to null, before the call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Split(double s, ref OnCurveTreeNode left_node, ref OnCurveTreeNode right_node);


    IOnInterval m_domain { get; }
    IOnBoundingBox m_bbox { get; }

    // unsigned ints
    uint m_treesn { get; }
    uint m_nodesn { get; }

    // unsigned chars
    byte m_nodetype { get; }
    byte m_nodemem { get; }
    byte m_bezmem { get; }
  }
}
