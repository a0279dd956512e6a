// Stand-in for the CAD host's object picking: selected objects are taken when pre-selection is on; otherwise the
// answer lists the objects by their place in the document (0 = first) or by id, separated by spaces (sub-objects: see
// GetObject.MeshUtilities.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino.DocObjects;
using Rhino.Geometry;
namespace Rhino.Input.Custom
{
  public partial class GetObject : GetBaseClass
  {
    readonly List<ObjRef> _picked = new List<ObjRef>();
    bool _preSelect = true;
    public ObjectType GeometryFilter { get; set; } = ObjectType.AnyObject;
    public bool SubObjectSelect { get; set; } = true;
    public bool DeselectAllBeforePostSelect { get; set; } = true;
    /// <summary>
    /// The second argument is ignored, and unacceptable pre-selected objects are always left out;
    /// in RhinoCommon that argument decides how they are handled.
    /// </summary>
    public void EnablePreSelect(bool enable, bool ignoreUnacceptablePreselectedObjects) { _preSelect = enable; }
    public void DisablePreSelect() { _preSelect = false; }
    bool _postSelect = true;
    /// <summary>Without post-selection only pre-selected objects are taken; nothing is asked.</summary>
    public void EnablePostSelect(bool enable) { _postSelect = enable; }
    public bool GroupSelect { get; set; }
    public GeometryAttributeFilter GeometryAttributeFilter { get; set; } = GeometryAttributeFilter.AcceptAllAttributes;
    /// <summary>The view the objects were picked in: the active one.</summary>
    public Display.RhinoView View() { return RhinoDoc.ActiveDoc?.Views.ActiveView; }
    public virtual bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex) { return true; }

    public GetResult Get() { return GetMultiple(1, 1); }
    public GetResult GetMultiple(int minimumNumber, int maximumNumber)
    {
      _picked.Clear();
      var doc = RhinoDoc.ActiveDoc;
      var pre = _preSelect && doc != null ? doc.Objects.List.SelectMany(o => new[] { o }.Concat(o.GetGrips())).Where(o => o.Selected && Accepts(o)).Select(o => new ObjRef(o)).Concat(PreSelectedSubObjects(doc)).ToList() : new List<ObjRef>();
      if (pre.Count >= Math.Max(1, minimumNumber) && (maximumNumber <= 0 || pre.Count <= maximumNumber))
      {
        _picked.AddRange(pre);
        return SetResult(GetResult.Object);
      }
      if (!_postSelect) return SetResult(GetResult.Cancel);
      return Read(s => Pick(doc, s, minimumNumber, maximumNumber), GetResult.Object);
    }

    bool Pick(RhinoDoc doc, string answer, int min, int max)
    {
      _picked.Clear();
      if (doc == null) return false;
      foreach (var word in answer.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
      {
        var grip = PickGrip(doc, word);
        if (grip != null) { if (!Accepts(grip)) return false; _picked.Add(new ObjRef(grip)); continue; }
        var sub = PickSubObject(doc, word);
        if (sub == false) return false;
        if (sub == true) continue;
        RhinoObject o = int.TryParse(word, out int i) ? (i >= 0 && i < doc.Objects.Count ? doc.Objects.List[i] : null) : Guid.TryParse(word, out Guid id) ? doc.Objects.FindId(id) : null;
        if (o == null || !Accepts(o)) return false;
        _picked.Add(new ObjRef(o));
      }
      return _picked.Count >= Math.Max(1, min) && (max <= 0 || _picked.Count <= max);
    }
    bool Accepts(RhinoObject o)
    {
      bool closed = (o.Geometry as Curve)?.IsClosed == true;
      // Only the ClosedCurve and OpenCurve bits are tested here; RhinoCommon also tests the other
      // attribute bits, such as surface and mesh ones.
      if (o.Geometry is Curve && (GeometryAttributeFilter & (closed ? GeometryAttributeFilter.ClosedCurve : GeometryAttributeFilter.OpenCurve)) == 0) return false;
      return (o.ObjectType & GeometryFilter) != 0 && CustomGeometryFilter(o, o.Geometry, ComponentIndex.Unset);
    }
    /// <summary>"object:gN" names grip N of an object whose grips are on.</summary>
    static GripObject PickGrip(RhinoDoc doc, string word)
    {
      int colon = word.IndexOf(":g", StringComparison.Ordinal);
      if (colon < 0 || !int.TryParse(word.Substring(colon + 2), out int index)) return null;
      var obj = int.TryParse(word.Substring(0, colon), out int i) ? (i >= 0 && i < doc.Objects.Count ? doc.Objects.List[i] : null) : Guid.TryParse(word.Substring(0, colon), out Guid id) ? doc.Objects.FindId(id) : null;
      var grips = obj?.GetGrips();
      return grips != null && index >= 0 && index < grips.Length ? grips[index] : null;
    }

    public int ObjectCount => _picked.Count;
    public ObjRef Object(int index) { return _picked[index]; }
    public ObjRef[] Objects() { return _picked.ToArray(); }
  }
}
