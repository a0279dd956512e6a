using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Collections;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;

namespace Commands.Commands
{
  /// <summary>
  /// View model of the BoxEdit panel of one document. It gathers the selected objects, measures their
  /// boxes in the working plane (world XY, or the active construction plane), keeps the eight box corners
  /// and the pivot (point 8) for the panel's transform calculations, and hands the built transforms to
  /// ApplyBoxEditCommand, which moves, copies and selects the objects.
  /// </summary>
  public class BoxEditViewModel : ViewModel
  {
    public enum TimerType
    {
      FindSelectedTimer,
      UpdateControlsTimer
    }

    readonly BoxEditDialog m_dialog;
    readonly List<RhinoObject> m_objects = new List<RhinoObject>();
    /// <summary>Per object: its 8 box corners in world coordinates, then its pivot.</summary>
    readonly List<Point3dList> m_local_points = new List<Point3dList>();
    /// <summary>The 8 corners of the box around all objects, then its pivot.</summary>
    Point3dList m_global_points = new Point3dList();
    readonly BoxConduit m_conduit;
    bool m_events_hooked;
    bool m_in_timer;
    // Which fields the user changed since the panel was last filled from the selection.
    bool m_size_changed, m_scale_changed;

    public BoxEditViewModel(BoxEditDialog dialog, uint docSn)
    {
      m_dialog = dialog;
      RuntimeSerialNumber = docSn;
      m_conduit = new BoxConduit(this);
      m_local_mode = GetSetting("LocalMode", false);
      m_show_bbox = GetSetting("ShowBbox", true);
      m_cplane_mode = GetSetting("CPlaneMode", false);
      m_pivot_mode = GetIntSetting("PivotMode", 0);
      m_uniform_constraint = GetIntSetting("UniformConstraint", 0);
      m_pivot_x = GetIntSetting("PivotX", 1);
      m_pivot_y = GetIntSetting("PivotY", 1);
      m_pivot_z = GetIntSetting("PivotZ", 1);
    }

    public uint RuntimeSerialNumber { get; }

    RhinoDoc Doc => RhinoDoc.FromRuntimeSerialNumber(RuntimeSerialNumber);

    #region settings
    static PersistentSettings Settings => BoxEditCommand.Instance?.Settings;

    public bool GetSetting(string name, bool defaultValue)
    {
      return Settings == null ? defaultValue : Settings.GetBool(name, defaultValue);
    }

    public void SaveSetting(string name, bool value)
    {
      Settings?.SetBool(name, value);
    }

    int GetIntSetting(string name, int defaultValue)
    {
      return Settings == null ? defaultValue : Settings.GetInteger(name, defaultValue);
    }

    double GetDoubleSetting(string name, double defaultValue)
    {
      return Settings == null ? defaultValue : Settings.GetDouble(name, defaultValue);
    }

    public double SizeIncrement
    {
      get => GetDoubleSetting("SizeIncrement", 1.0);
      set => Settings?.SetDouble("SizeIncrement", value);
    }

    public double ScaleIncrement
    {
      get => GetDoubleSetting("ScaleIncrement", 0.1);
      set => Settings?.SetDouble("ScaleIncrement", value);
    }

    public double PositionIncrement
    {
      get => GetDoubleSetting("PositionIncrement", 1.0);
      set => Settings?.SetDouble("PositionIncrement", value);
    }

    public double RotationIncrement
    {
      get => GetDoubleSetting("RotationIncrement", 1.0);
      set => Settings?.SetDouble("RotationIncrement", value);
    }
    #endregion

    #region bound values
    double m_size_x, m_size_y, m_size_z, m_scale_x = 1, m_scale_y = 1, m_scale_z = 1;
    double m_position_x, m_position_y, m_position_z, m_rotation_x, m_rotation_y, m_rotation_z;

    public double SizeX { get => m_size_x; set { m_size_changed |= SetProperty(value, ref m_size_x); } }
    public double SizeY { get => m_size_y; set { m_size_changed |= SetProperty(value, ref m_size_y); } }
    public double SizeZ { get => m_size_z; set { m_size_changed |= SetProperty(value, ref m_size_z); } }
    public double ScaleX { get => m_scale_x; set { m_scale_changed |= SetProperty(value, ref m_scale_x); } }
    public double ScaleY { get => m_scale_y; set { m_scale_changed |= SetProperty(value, ref m_scale_y); } }
    public double ScaleZ { get => m_scale_z; set { m_scale_changed |= SetProperty(value, ref m_scale_z); } }
    public double PositionX { get => m_position_x; set => SetProperty(value, ref m_position_x); }
    public double PositionY { get => m_position_y; set => SetProperty(value, ref m_position_y); }
    public double PositionZ { get => m_position_z; set => SetProperty(value, ref m_position_z); }
    public double RotationX { get => m_rotation_x; set => SetProperty(value, ref m_rotation_x); }
    public double RotationY { get => m_rotation_y; set => SetProperty(value, ref m_rotation_y); }
    public double RotationZ { get => m_rotation_z; set => SetProperty(value, ref m_rotation_z); }

    int m_uniform_constraint;
    public int UniformConstraint
    {
      get => m_uniform_constraint;
      set { if (SetProperty(value, ref m_uniform_constraint)) Settings?.SetInteger("UniformConstraint", value); }
    }

    int m_pivot_mode;
    /// <summary>0 uses the box pivots, 1 the gumball, 2 block insertion points.</summary>
    public int PivotMode
    {
      get => m_pivot_mode;
      set { if (SetProperty(value, ref m_pivot_mode)) Settings?.SetInteger("PivotMode", value); }
    }

    int m_pivot_x, m_pivot_y, m_pivot_z;
    /// <summary>0 = box minimum, 1 = centre, 2 = maximum along the working plane's X.</summary>
    public int PivotX { get => m_pivot_x; set { if (SetProperty(value, ref m_pivot_x)) Settings?.SetInteger("PivotX", value); } }
    public int PivotY { get => m_pivot_y; set { if (SetProperty(value, ref m_pivot_y)) Settings?.SetInteger("PivotY", value); } }
    public int PivotZ { get => m_pivot_z; set { if (SetProperty(value, ref m_pivot_z)) Settings?.SetInteger("PivotZ", value); } }

    bool m_local_mode;
    public bool LocalMode
    {
      get => m_local_mode;
      set { if (SetProperty(value, ref m_local_mode)) SaveSetting("LocalMode", value); }
    }

    bool m_show_bbox;
    public bool ShowBbox
    {
      get => m_show_bbox;
      set
      {
        if (SetProperty(value, ref m_show_bbox)) SaveSetting("ShowBbox", value);
        UpdateConduit();
      }
    }

    bool m_copy_objects, m_select_copied_objects;
    public bool CopyObjects { get => m_copy_objects; set => SetProperty(value, ref m_copy_objects); }
    public bool SelectCopiedObjects { get => m_select_copied_objects; set => SetProperty(value, ref m_select_copied_objects); }

    bool m_cplane_mode;
    /// <summary>True when sizes and positions are read in the active construction plane.</summary>
    public bool CPlaneMode
    {
      get => m_cplane_mode;
      set { if (SetProperty(value, ref m_cplane_mode)) SaveSetting("CPlaneMode", value); }
    }

    /// <summary>The working plane: the active view's construction plane in CPlane mode, else world XY.</summary>
    public Plane CPlane
    {
      get
      {
        var view = Doc?.Views.ActiveView;
        return CPlaneMode && view != null ? view.ActiveViewport.ConstructionPlane() : Plane.WorldXY;
      }
    }

    public bool GetLocalMode()
    {
      return LocalMode;
    }
    #endregion

    #region state
    bool m_allow_draw;
    public bool AllowDraw
    {
      get => m_allow_draw;
      set { m_allow_draw = value; UpdateConduit(); }
    }

    public bool OnApply { get; set; }

    public int ListCount => m_objects.Count;

    public bool IsDialogValidAndOpen()
    {
      return !m_dialog.IsDisposed && Doc != null && Panels.IsPanelVisible(BoxEditDialog.PanelId);
    }

    /// <summary>Forgets which fields were edited; the panel calls it after filling them from the selection.</summary>
    public void ResetXform()
    {
      m_size_changed = m_scale_changed = false;
    }
    #endregion

    #region events
    public void HookEvents()
    {
      if (m_events_hooked)
        return;
      m_events_hooked = true;
      RhinoDoc.SelectObjects += OnSelectionChanged;
      RhinoDoc.DeselectAllObjects += OnSelectionChanged;
      RhinoDoc.ReplaceRhinoObject += OnSelectionChanged;
    }

    public void UnHookEvents()
    {
      if (!m_events_hooked)
        return;
      m_events_hooked = false;
      RhinoDoc.SelectObjects -= OnSelectionChanged;
      RhinoDoc.DeselectAllObjects -= OnSelectionChanged;
      RhinoDoc.ReplaceRhinoObject -= OnSelectionChanged;
    }

    void OnSelectionChanged(object sender, EventArgs e)
    {
      // Objects replaced by the panel's own Apply are looked up again once the apply is done.
      if (!OnApply)
        CreateEventTimer(TimerType.FindSelectedTimer);
    }

    /// <summary>
    /// Refreshes the panel on the UI loop once the current event is handled: FindSelectedTimer gathers the
    /// selection again, UpdateControlsTimer only re-measures it. A refresh asked for while one runs is
    /// dropped.
    /// </summary>
    public void CreateEventTimer(TimerType type)
    {
      if (m_in_timer)
        return;
      Action refresh = () =>
      {
        if (m_in_timer)
          return;
        m_in_timer = true;
        try { m_dialog.UpdateDialogControls(type == TimerType.FindSelectedTimer); }
        finally { m_in_timer = false; }
      };
      if (Eto.Forms.Application.Instance != null)
        Eto.Forms.Application.Instance.AsyncInvoke(refresh);
      else
        refresh();
    }
    #endregion

    #region selection and boxes
    public void FindSelectedObjects()
    {
      m_objects.Clear();
      var doc = Doc;
      if (doc == null)
        return;
      m_objects.AddRange(doc.Objects.GetSelectedObjects(false, false).Where(o => o.Geometry != null));
    }

    /// <summary>The gumball plane follows the objects; this host shows no gumball, so there is none to follow.</summary>
    public void UpdateGumBallPlane()
    {
    }

    /// <summary>True, with the gumball origin, when the pivot follows a shown gumball.</summary>
    public bool UseGumBallPivot(out Point3d point)
    {
      point = Point3d.Unset;
      return false;
    }

    public void SetPivotLocation(int x, int y, int z)
    {
      PivotX = x;
      PivotY = y;
      PivotZ = z;
      CalculateBoundingBox();
    }

    /// <summary>
    /// The 8 corners (world) of a box measured in the working plane, then its pivot. Block instances would
    /// pivot on their insertion points in mode 2; other objects use the box pivot.
    /// </summary>
    Point3dList BoxPoints(BoundingBox box, Plane plane)
    {
      var to_world = Transform.ChangeBasis(plane, Plane.WorldXY);
      var points = new Point3dList(box.GetCorners());
      var pivot = box.PointAt(0.5 * PivotX, 0.5 * PivotY, 0.5 * PivotZ);
      points.Transform(to_world);
      pivot.Transform(to_world);
      if (PivotMode == 1 && UseGumBallPivot(out var gumball))
        pivot = gumball;
      points.Add(pivot);
      return points;
    }

    public void CalculateBoundingBox()
    {
      m_local_points.Clear();
      m_global_points = new Point3dList();
      if (m_objects.Count == 0)
        return;
      var plane = CPlane;
      var to_plane = Transform.ChangeBasis(Plane.WorldXY, plane);
      var global = BoundingBox.Empty;
      foreach (var obj in m_objects)
      {
        var box = obj.Geometry.GetBoundingBox(to_plane);
        global.Union(box);
        m_local_points.Add(BoxPoints(box, plane));
      }
      m_global_points = BoxPoints(global, plane);
      UpdateConduit();
    }

    /// <summary>Edge length of a box's points along the working plane's X, Y or Z (edges from corner 0).</summary>
    static double Edge(Point3dList points, int axis)
    {
      return points[axis == 0 ? 1 : axis == 1 ? 3 : 4].DistanceTo(points[0]);
    }

    /// <summary>The common value of all objects, or Unset when they differ.</summary>
    double Common(Func<Point3dList, double> value)
    {
      if (m_local_points.Count == 0)
        return RhinoMath.UnsetValue;
      double first = value(m_local_points[0]);
      var tolerance = Doc?.ModelAbsoluteTolerance ?? RhinoMath.ZeroTolerance;
      return m_local_points.All(p => Math.Abs(value(p) - first) <= tolerance) ? first : RhinoMath.UnsetValue;
    }

    public double LocalDimX() => Common(p => Edge(p, 0));
    public double LocalDimY() => Common(p => Edge(p, 1));
    public double LocalDimZ() => Common(p => Edge(p, 2));
    public double GlobalDimX() => m_global_points.Count > 8 ? Edge(m_global_points, 0) : 0.0;
    public double GlobalDimY() => m_global_points.Count > 8 ? Edge(m_global_points, 1) : 0.0;
    public double GlobalDimZ() => m_global_points.Count > 8 ? Edge(m_global_points, 2) : 0.0;

    /// <summary>A pivot in the coordinates the position fields show: the working plane's in CPlane mode.</summary>
    Point3d FieldCoordinates(Point3d pivot)
    {
      if (CPlaneMode)
        pivot.Transform(Transform.ChangeBasis(Plane.WorldXY, CPlane));
      return pivot;
    }

    public Point3d LocalPos()
    {
      return new Point3d(Common(p => FieldCoordinates(p[8]).X), Common(p => FieldCoordinates(p[8]).Y), Common(p => FieldCoordinates(p[8]).Z));
    }

    public Point3d GlobalPos()
    {
      return m_global_points.Count > 8 ? FieldCoordinates(m_global_points[8]) : Point3d.Origin;
    }
    #endregion

    #region apply
    /// <summary>
    /// Builds each object's transform (local mode) or one for all (global mode) from the panel's fields
    /// and runs ApplyBoxEdit with them. A size edit wins over the scale fields it fills in. Returns false
    /// when nothing was to be done.
    /// </summary>
    public bool TransformObjects(bool copy, bool selcopy)
    {
      var doc = Doc;
      var command = ApplyBoxEditCommand.Instance;
      if (doc == null || command == null || m_objects.Count == 0)
        return false;
      bool size = m_size_changed;
      bool scale = m_scale_changed && !size;
      Transform Build(Point3dList points)
      {
        var xform = Transform.Identity;
        if (size)
          xform = m_dialog.CalculateSizeTransform(points) * xform;
        if (scale)
          xform = m_dialog.CalculateScaleTransform(points) * xform;
        xform = m_dialog.CalculateRotateTransform(points) * xform;
        return m_dialog.CalculateMoveTransform(points) * xform;
      }

      command.BCopy = copy;
      command.BSelectCopy = selcopy;
      command.Objects.Clear();
      command.Objects.AddRange(m_objects);
      command.Xforms.Clear();
      command.BLocal = GetLocalMode();
      if (command.BLocal)
        command.Xforms.AddRange(m_local_points.Select(Build));
      else
        command.Xform = Build(m_global_points);
      if (command.BLocal ? command.Xforms.All(x => x.IsIdentity) : command.Xform.IsIdentity)
        return false;
      RhinoApp.RunScript("_ApplyBoxEdit", false);
      doc.Views.Redraw();
      return true;
    }
    #endregion

    void UpdateConduit()
    {
      m_conduit.Enabled = AllowDraw && ShowBbox && m_global_points.Count > 8;
      Doc?.Views.Redraw();
    }

    /// <summary>Draws the box around the selection while the panel allows it.</summary>
    class BoxConduit : DisplayConduit
    {
      readonly BoxEditViewModel m_vm;
      public BoxConduit(BoxEditViewModel vm) { m_vm = vm; }

      protected override void DrawForeground(DrawEventArgs e)
      {
        var p = m_vm.m_global_points;
        if (p.Count <= 8)
          return;
        for (int i = 0; i < 4; i++)
        {
          e.Display.DrawLine(new Line(p[i], p[(i + 1) % 4]), System.Drawing.Color.Black);
          e.Display.DrawLine(new Line(p[i + 4], p[(i + 1) % 4 + 4]), System.Drawing.Color.Black);
          e.Display.DrawLine(new Line(p[i], p[i + 4]), System.Drawing.Color.Black);
        }
      }
    }
  }
}
