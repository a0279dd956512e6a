// Stand-in for the node-editor host's Node3Proximity: one proximity search and its found indices.
using System.Collections.Generic;
namespace Grasshopper.Kernel.Geometry
{
  public class Node3Proximity
  {
    public Node3Proximity(Node3 target, int index, int maxCount, double minDistance, double maxDistance)
    { Target = target; Index = index; MaxCount = maxCount; MinDistance = minDistance; MaxDistance = maxDistance; }
    public Node3 Target { get; }
    public int Index { get; }
    public int MaxCount { get; }
    public double MinDistance { get; }
    public double MaxDistance { get; }
    public List<int> IndexList { get; } = new List<int>();
    public int CurrentCount => IndexList.Count;
  }
}
