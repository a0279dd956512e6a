// Stand-in for the node-editor host's Node3List: an ordered list of nodes that proximity trees are built from.
using System.Collections.Generic;
namespace Grasshopper.Kernel.Geometry
{
  public class Node3List
  {
    public List<Node3> InternalList { get; } = new List<Node3>();
    public int Count => InternalList.Count;
    public Node3 get_Node(int index) => InternalList[index];
    public void Append(Node3 node) => InternalList.Add(node);
    public void AppendRange(IEnumerable<Node3> nodes) => InternalList.AddRange(nodes);
    public void RemoveAt(int index) => InternalList.RemoveAt(index);
    public bool Remove(Node3 node) => InternalList.Remove(node);
    public void Clear() => InternalList.Clear();
    /// <summary>The tree searches this list itself (brute force gives the same answers as the host's octree).</summary>
    public Node3Tree CreateTree(double tolerance, bool includeEmpty, int groupLimit) => new Node3Tree(this);
  }
}
