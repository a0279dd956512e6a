// Stand-in for the CAD host's lists of brep edges, trims, vertices and surfaces.
using System.Collections;
using System.Collections.Generic;
namespace Rhino.Geometry.Collections
{
  public class BrepTopologyList<T> : IEnumerable<T>
  {
    readonly List<T> m_items;
    internal BrepTopologyList(List<T> items) { m_items = items; }
    public int Count => m_items.Count;
    public T this[int index] => m_items[index];
    public IEnumerator<T> GetEnumerator() => m_items.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => m_items.GetEnumerator();
  }
}
