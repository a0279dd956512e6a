// Stand-in for the CAD host's document object, sub-object part: which faces, edges and vertices are selected.
using System.Collections.Generic;
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class RhinoObject
  {
    readonly List<ComponentIndex> _subSelected = new List<ComponentIndex>();

    public int SelectSubObject(ComponentIndex componentIndex, bool select, bool syncHighlight) { return SelectSubObject(componentIndex, select, syncHighlight, true); }
    /// <returns>1 when the component ends selected, 0 when not.</returns>
    public int SelectSubObject(ComponentIndex componentIndex, bool select, bool syncHighlight, bool persistentSelect)
    {
      _subSelected.Remove(componentIndex);
      if (select) _subSelected.Add(componentIndex);
      return select ? 1 : 0;
    }

    /// <returns>The selected components, or null when none is.</returns>
    public ComponentIndex[] GetSelectedSubObjects() { return _subSelected.Count == 0 ? null : _subSelected.ToArray(); }
    internal void UnselectSubObjects() { _subSelected.Clear(); }
  }
}
