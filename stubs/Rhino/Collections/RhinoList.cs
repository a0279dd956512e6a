// Stand-in for the CAD host's RhinoList<T>.
using System.Collections.Generic;
namespace Rhino.Collections
{
  /// <summary>
  /// Derives from List&lt;T&gt;, unlike RhinoCommon's own array-backed list.
  /// </summary>
  public class RhinoList<T> : List<T>
  {
    public RhinoList() { }
    public RhinoList(int capacity) : base(capacity) { }
    public RhinoList(IEnumerable<T> collection) : base(collection) { }
    public T First { get => this[0]; set => this[0] = value; }
    public T Last { get => this[Count - 1]; set => this[Count - 1] = value; }
    public RhinoList<T> Duplicate() => new RhinoList<T>(this);
  }
}
