/*
 * Extends the curve-tree node interface with first-leaf and last-leaf accessors, both returning
 * concrete OnCurveTreeNode objects.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public interface IOnCurveTree : IOnCurveTreeNode
  {
    OnCurveTreeNode FirstLeaf();
    OnCurveTreeNode LastLeaf();
  }
}
