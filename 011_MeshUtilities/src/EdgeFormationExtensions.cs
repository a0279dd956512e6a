using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace MeshUtilities
{
  static class EdgeFormationExtensions
  {
    /// <summary>
    /// Grows eis in place to the contiguous run of the formation covering all selected edges and
    /// returns true; false if eis is null, empty or holds an edge outside the formation.
    /// </summary>
    internal static bool Complete(this IEdgeFormation edgeFormation, List<int> eis)
    {
      if (null == eis || eis.Count == 0)
        return false;

      // A single edge is left as is.
      if (eis.Count == 1)
        return true;

      List<int> curEis = edgeFormation.EdgeIndices;

      //Do all eis exist in current edge formation?
      foreach (int ei in eis)
      {
        if (!curEis.Contains(ei))
          return false;
      }

      // On a closed formation the run may wrap around, so the largest unselected gap is what gets
      // excluded.
      if (edgeFormation.Closed)
      {
        //Find the unselected ranges before the first and after the last selected edge
        Range startToSelection = new Range();
        for (int i = 0; i < curEis.Count; i++)
        {
          int ei = curEis[i];
          if (eis.Contains(ei))
            break;
          else
            startToSelection.Extend(i);
        }

        Range endToSelection = new Range();
        for (int i = curEis.Count - 1; i >= 0; i--)
        {
          int ei = curEis[i];
          if (eis.Contains(ei))
            break;
          else
            endToSelection.Extend(i);
        }

        //Find greatest gap: between start and selection or between end and selection
        Range testRange = new Range();
        Range greatestRange = new Range();
        // Scans only between the first and last selected positions; the wrapped gap is
        // startToSelection plus endToSelection.
        for (int i = startToSelection.Length; i < curEis.Count - endToSelection.Length; i++)
        {
          int ei = curEis[i];
          if (eis.Contains(ei))
          {
            if (testRange.Length > greatestRange.Length)
            {
              greatestRange = testRange;
            }
            testRange = new Range();
          }
          else
          {
            testRange.Extend(i);
          }
        }
        //Also need to test last range...
        if (testRange.Length > greatestRange.Length)
        {
          greatestRange = testRange;
          testRange = new Range();
        }

        //Which results in the greatest exclusion?
        if (startToSelection.Length + endToSelection.Length > greatestRange.Length)
        {
          //startToSelection to endToSelection has greatest exclusion
          //First obtain grown indicies
          int iStart = startToSelection.Length + endToSelection.Length;
          int iSel = endToSelection.Empty ? 0 : endToSelection.Start;
          eis.Clear();
          for (int i = 0; i < curEis.Count - iStart; i++)
          {
            // Modulo walks past the end back to the start of the loop.
            eis.Add(curEis[(iSel + iStart + i) % curEis.Count]);
          }
        }
        else
        {
          //Selection is in greatestRange
          //First obtain grown indicies
          int iStart = greatestRange.Length;
          int iSel = greatestRange.Empty ? 0 : greatestRange.Start;
          eis.Clear();
          for (int i = 0; i < curEis.Count - iStart; i++)
          {
            eis.Add(curEis[(iSel + iStart + i) % curEis.Count]);
          }
        }
      }
      else
      {
        //Find first and last index on eis that matches an index
        int first = -1;
        int last = -1;
        for (int i = 0; i < curEis.Count; i++)
        {
          int ei = curEis[i];
          if (eis.Contains(ei))
          {
            if (first == -1)
              first = i;
            last = i;
          }
        }
        //Just regrow curIndices
        eis.Clear();
        // Open formations cannot wrap, so the run is just first to last selected position.
        for (int i = first; i <= last; i++)
        {
          eis.Add(curEis[i]);
        }
      }
      return true;
    }
  }
}
