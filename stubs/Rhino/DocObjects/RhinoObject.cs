// Stand-in for the CAD host's document object: id, geometry, attributes and selection state.
using System;
using System.Linq;
using Rhino.Geometry;
namespace Rhino.DocObjects
{
  public partial class RhinoObject
  {
    internal bool Selected;
    public Guid Id { get; internal set; }
    public GeometryBase Geometry { get; internal set; }
    public ObjectAttributes Attributes { get; set; } = new ObjectAttributes();
    public RhinoDoc Document { get; internal set; }
    public virtual ObjectType ObjectType => ObjectType.None;
    public bool IsDeleted { get; internal set; }
    /// <returns>0 when not selected, 2 when selected.</returns>
    public int IsSelected(bool checkSubObjects) { return Selected ? 2 : 0; }
    public int Select(bool on)
    {
      bool changed = Selected != on;
      Selected = on;
      if (changed && Document != null) RhinoDoc.RaiseSelect(this, on);
      return on ? 1 : 0;
    }
    static uint g_next_serial;
    internal void NewRuntimeSerialNumber() { RuntimeSerialNumber = ++g_next_serial; }
    public uint RuntimeSerialNumber { get; private set; }
    public static uint NextRuntimeSerialNumber => g_next_serial + 1;
    public static RhinoObject FromRuntimeSerialNumber(uint serialNumber) { return RhinoDoc.ActiveDoc?.Objects.Find(serialNumber); }
    public bool IsSelectable(bool ignoreSelectionState, bool ignoreGripsState, bool ignoreLayerLocking, bool ignoreLayerVisibility) { return !IsDeleted && (ignoreSelectionState || !Selected); }
    /// <summary>Changes made to the object's attributes and geometry are kept as they are made, so there is nothing left to write.</summary>
    public bool CommitChanges() { return !IsDeleted; }
    internal System.Collections.Generic.List<GripObject> Grips;
    /// <summary>Control points shown as grips; curves have them (their vertices or control points).</summary>
    public bool GripsOn
    {
      get { return Grips != null; }
      set { Grips = value ? GripPoints()?.Select((p, i) => new GripObject(this, i, p)).ToList() : null; }
    }
    /// <summary>After a geometry change the grips start again from the new control points.</summary>
    internal void ResetGrips()
    {
      var pts = Grips == null ? null : GripPoints();
      if (pts == null || pts.Count != Grips.Count) { if (Grips != null) GripsOn = true; return; }
      for (int i = 0; i < pts.Count; i++) Grips[i].OriginalLocation = Grips[i].CurrentLocation = pts[i];
    }
    public GripObject[] GetGrips() { return Grips?.ToArray() ?? new GripObject[0]; }
    internal System.Collections.Generic.List<Point3d> GripPoints()
    {
      var c = Geometry as Curve;
      var pts = Geometry is PolylineCurve pl ? Enumerable.Range(0, pl.PointCount).Select(pl.Point).ToList()
        : Geometry is LineCurve l ? new System.Collections.Generic.List<Point3d> { l.Line.From, l.Line.To }
        : Geometry is NurbsCurve n ? n.ControlPoints.ToList() : null;
      if (pts != null && c.IsClosed && pts.Count > 2) pts.RemoveAt(pts.Count - 1);
      return pts;
    }
    public override string ToString() { return GetType().Name + " " + Id; }
    internal object MemberwiseCopy() { return MemberwiseClone(); }
  }
}
