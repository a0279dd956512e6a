// Stand-in for the node-editor host's Node3Tree: proximity searches over the nodes of its list (brute force).
using System.Linq;
namespace Grasshopper.Kernel.Geometry
{
  public class Node3Tree
  {
    readonly Node3List m_nodes;
    internal Node3Tree(Node3List nodes) { m_nodes = nodes; }
    public Node3Tree Root => this;
    /// <summary>Removes the node from the list (and so from the tree).</summary>
    public bool RemoveNode(Node3List list, Node3 node) => list.Remove(node);
    public void TrimExcess() { }
    /// <summary>Finds the nearest nodes (at most MaxCount) within the search's distance range, as indices into the list.</summary>
    public void SolveProximity(Node3Proximity search)
    {
      search.IndexList.Clear();
      search.IndexList.AddRange(Enumerable.Range(0, m_nodes.Count)
        .Where(i => i != search.Index && m_nodes.get_Node(i) != search.Target)
        .Select(i => new { i, d = m_nodes.get_Node(i).DistanceTo(search.Target) })
        .Where(n => n.d >= search.MinDistance && n.d <= search.MaxDistance)
        .OrderBy(n => n.d).Take(search.MaxCount < 0 ? int.MaxValue : search.MaxCount).Select(n => n.i));
    }
  }
}
