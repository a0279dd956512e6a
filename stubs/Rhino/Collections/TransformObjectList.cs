// Stand-in for the CAD host's list of objects and grips a transform command works on.
using System.Collections.Generic;
using System.Linq;
using Rhino.DocObjects;
using Rhino.Input.Custom;
namespace Rhino.Collections
{
  public class TransformObjectList
  {
    readonly List<RhinoObject> m_objects = new List<RhinoObject>();
    readonly List<GripObject> m_grips = new List<GripObject>();
    public int Count => m_objects.Count + m_grips.Count;
    public int GripCount => m_grips.Count;
    public void Add(RhinoObject rhinoObject)
    {
      if (rhinoObject is GripObject grip) { if (!m_grips.Contains(grip)) m_grips.Add(grip); }
      else if (rhinoObject != null && !m_objects.Contains(rhinoObject)) m_objects.Add(rhinoObject);
    }
    /// <summary>Adds the objects a get picked (grips only when allowed); the number added.</summary>
    public int AddObjects(GetObject go, bool allowGrips)
    {
      int before = Count;
      foreach (var r in go.Objects())
        if (allowGrips || !(r.Object() is GripObject)) Add(r.Object());
      return Count - before;
    }
    public RhinoObject[] ObjectArray() { return m_objects.ToArray(); }
    public GripObject[] GripArray() { return m_grips.ToArray(); }
    public RhinoObject[] GripOwnerArray() { return m_grips.Select(g => g.Owner).Distinct().ToArray(); }
    public void Clear() { m_objects.Clear(); m_grips.Clear(); }
  }
}
