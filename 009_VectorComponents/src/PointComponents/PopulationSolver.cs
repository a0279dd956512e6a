/*
 * Places points one at a time so that each new point lies far from all points already placed,
 * picking the best of many random candidates with a spatial search tree. Subclasses only supply
 * the region bounds and a random candidate generator built on the seeded RandomNumber helpers.
 * Populate owns the search tree and the selection loop.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Geometry.SpatialTrees;
using Rhino.Collections;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{

  public abstract class PopulationSolver
  {

    private Random m_random;

    protected abstract Point3d NextPoint();

    protected abstract BoundingBox BoundingBox();

    protected PopulationSolver(int seed)
    {
      m_random = new Random(seed);
    }

    protected double RandomNumber()
    {
      return m_random.NextDouble();
    }

    protected double RandomNumber(double min, double max)
    {
      return min + m_random.NextDouble() * (max - min);
    }

    protected int RandomInteger(int max)
    {
      return m_random.Next(max);
    }

    protected int RandomInteger(int min, int max)
    {
      return m_random.Next(min, max);
    }

    public Point3dList Populate(int count, IEnumerable<Point3d> existing)
    {
      // A null collection is forwarded to the list overload, which substitutes an empty list.
      if (existing == null) return Populate(count, (Point3dList)null);
      return Populate(count, new Point3dList(existing));
    }

    public Point3dList Populate(int count, Point3dList existing)
    {
      if (existing == null) existing = new Point3dList();

      // Make sure the search bounding box is large enough
      var bbox = BoundingBox();
      // Existing points may lie outside the region, so the tree bounds grow to include them.
      bbox.Union(existing.BoundingBox);

      // Make an initial search structure
      var search = new Node3d<Point3d>(new Coordinates3d<Point3d>(TreeDelegates.Point3dCoordinates), bbox, 150);
      search.AddRange(existing);

      // Start evaluating points
      var output = new Point3dList();
      double distmax = double.MaxValue;
      Point3d pointbest = default(Point3d);
      for (int i = 1; i <= count; i++)
      {

        // The very first point has nothing to measure against, so it is taken directly from
        // NextPoint.
        if (output.Count == 0 && existing.Count == 0)
        {

          // Add very first point
          var pt = NextPoint();
          search.Add(pt);
          output.Add(pt);

        }
        else
        {

          // Calculate minimum search iterations
          int iterations = Math.Max(50, Convert.ToInt32(Math.Sqrt(i + existing.Count)));
          double distbest = double.MinValue;

          // Find best random point
          for (int k = 1; k <= iterations; k++)
          {
            // Early exits compare against distmax, the previous chosen point's nearest distance.
            // While distmax is still double.MaxValue, as for the first searched point, none of
            // them can fire, so all candidates are tested.
            if (k > 100 && distbest > distmax * 0.9) break;
            if (k > 50 && distbest > distmax * 0.92) break;
            if (k > 25 && distbest > distmax * 0.95) break;

            var ptest = NextPoint();
            var result = search.NearestItem(ptest);
            var distmin = ptest.DistanceTo(result.Item);
            if (distmin == double.MaxValue) break;
            if (distmin > distbest)
            {
              distbest = distmin;
              pointbest = ptest;
              if (distbest > distmax * 1.25) break;
            }

          }

          // Update stuff
          distmax = distbest;
          search.Add(pointbest);
          output.Add(pointbest);
        }

      }

      return output;
    }

  }

}
