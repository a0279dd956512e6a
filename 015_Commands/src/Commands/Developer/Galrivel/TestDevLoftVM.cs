/*
 * Models a developable loft between two rails and the per-document view model that drives its
 * preview. DevLoft works purely in rail parameters, and its getters rebuild whatever cached ruling
 * list an edit has emptied. TestDevLoftVM keeps one instance per document in a static dictionary.
 * It turns picked curve references into NURBS rails, reversing a rail when it was picked past its
 * midpoint. From the rulings it lazily builds swept breps and curvature-analysis meshes. Every
 * edit empties the caches below it, and document events keep the rails in step with replaced
 * objects and drop the view model when its document closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Rhino;
using Rhino.UI;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.ApplicationSettings;
using Rhino.Collections;
using Rhino.Runtime;

namespace Commands.Commands.Developer.Galrivel
{
  /// <summary>
  /// Holds the two rails and the rulings between them as (rail0 parameter, rail1 parameter) pairs.
  /// m_fixed_rulings are user anchors, cleared when a rail changes; m_rulings is the dense set
  /// derived from them and is cleared whenever an input changes.
  /// </summary>
  public class DevLoft
  {
    /// <summary>
    /// The numeric values matter because the panel's radio index is cast directly to this type.
    /// </summary>
    public enum SpacingType : int { Params = 0, Lengths = 1 };

    SpacingType m_spacing_type = SpacingType.Lengths;
    /// <summary>
    /// The default of 3 splits a single gap into three spans, which gives two interior rulings.
    /// </summary>
    int m_density = 3;
    List<Point2d> m_fixed_rulings = new List<Point2d>();

    // used to show control drawing
    List<Point2d> m_rulings = new List<Point2d>();
    List<Surface> m_surfaces = new List<Surface>();

    NurbsCurve m_rail0, m_rail1;
    public NurbsCurve Rail0 { get { return m_rail0;  } set { if (m_rail0 != value) { m_rail0 = value; m_rulings.Clear(); m_fixed_rulings.Clear(); } } }
    public NurbsCurve Rail1 { get { return m_rail1;  } set { if (m_rail1 != value) { m_rail1 = value; m_rulings.Clear(); m_fixed_rulings.Clear(); } } }

    public SpacingType Spacing { get { return m_spacing_type; } set { if (value != m_spacing_type) { m_spacing_type = value; m_rulings.Clear(); } } }

    /// <summary>
    /// Keeps anchors sorted and non-crossing. A pair is accepted only if it lies before the first
    /// anchor or after the last on both rails, or strictly inside one gap with a margin of 1% of
    /// that gap at each side. Any other pair is dropped silently, and with fewer than two anchors
    /// it is appended unchecked. Example: with anchors (0,0) and (10,20), adding (5,10) gives
    /// margins 0.1 and 0.2, both values fall inside, and the pair is inserted at index 1. Adding
    /// (0.05,10) fails the t0 margin and is ignored.
    /// </summary>
    public void AddFixedRuling(double t0, double t1)
    {
      if (m_fixed_rulings.Count < 2)
      {
        m_fixed_rulings.Add(new Point2d(t0, t1));
        m_rulings.Clear();
        return;
      }

      if (t0 < m_fixed_rulings[0].X && t1 < m_fixed_rulings[0].Y)
      {
        m_fixed_rulings.Insert(0, new Point2d(t0, t1));
        m_rulings.Clear();
        return;
      }

      if (t0 > m_fixed_rulings[m_fixed_rulings.Count-1].X && t1 > m_fixed_rulings[m_fixed_rulings.Count-1].Y)
      {
        m_fixed_rulings.Add(new Point2d(t0, t1));
        m_rulings.Clear();
        return;
      }

      for (int i = 1; i < m_fixed_rulings.Count; i++)
      {
        double x_margin = (m_fixed_rulings[i].X - m_fixed_rulings[i - 1].X) * 0.01;
        double y_margin = (m_fixed_rulings[i].Y - m_fixed_rulings[i - 1].Y) * 0.01;
        if (t0 <= m_fixed_rulings[i - 1].X + x_margin) continue;
        if (t0 >= m_fixed_rulings[i].X - x_margin) continue;
        if (t1 <= m_fixed_rulings[i - 1].Y + y_margin) continue;
        if (t1 >= m_fixed_rulings[i].Y - y_margin) continue;

        m_fixed_rulings.Insert(i, new Point2d(t0, t1));
        m_rulings.Clear();
        return;
      }
    }

    /// <summary>
    /// Moves anchor idx. The pair is clamped to both rail domains, then rejected if it touches or
    /// crosses any other anchor, meaning it is not strictly before or strictly after that anchor on
    /// both rails. If accepted, the old anchor is removed and the pair is re-inserted in order by
    /// AddFixedRuling, whose 1% gap margin can still drop it.
    /// </summary>
    public void SetFixedRuling(int idx, double t0, double t1)
    {
      if (idx >= m_rulings.Count) return;
      if (m_rulings.Count < 2)
      {
        m_fixed_rulings.Add(new Point2d(t0, t1));
        m_rulings.Clear();
        return;
      }

      Interval rail0_dom = Rail0.Domain;
      Interval rail1_dom = Rail1.Domain;
      if (t0 < rail0_dom.Min) t0 = rail0_dom.Min;
      if (t0 > rail0_dom.Max) t0 = rail0_dom.Max;
      if (t1 < rail1_dom.Min) t1 = rail1_dom.Min;
      if (t1 > rail1_dom.Max) t1 = rail1_dom.Max;

      for (int i = 0; i < m_fixed_rulings.Count; i++)
      {
        if (i == idx) continue;
        if (t0 <= m_fixed_rulings[i].X && t1 >= m_fixed_rulings[i].Y) return;
        if (t0 >= m_fixed_rulings[i].X && t1 <= m_fixed_rulings[i].Y) return;
      }

      m_fixed_rulings.RemoveAt(idx);
      AddFixedRuling(t0, t1);
    }

    /// <summary>
    /// With fewer than two anchors, the list is emptied and reseeded with the rail start pair and
    /// end pair. If a rail is missing, the caller gets null and any lone anchor is lost.
    /// </summary>
    public IEnumerable<Point2d> FixedRulings
    {
      get
      {
        if (m_fixed_rulings.Count < 2)
        {
          m_fixed_rulings.Clear();
          if (Rail0 == null || Rail1 == null) return null;
          Interval rail0_dom = Rail0.Domain;
          Interval rail1_dom = Rail1.Domain;

          m_fixed_rulings.Add(new Point2d(rail0_dom.Min, rail1_dom.Min));
          m_fixed_rulings.Add(new Point2d(rail0_dom.Max, rail1_dom.Max));
        }
        return m_fixed_rulings;
      }
    }

    /// <summary>
    /// Only a set of more than two rulings is taken. The anchors are dropped, so once an input
    /// change empties m_rulings, RebuildRulings reseeds the anchors from the rail ends.
    /// </summary>
    public void ReplaceRulings(IEnumerable<Point2d> rulings)
    {
      if (rulings.Count() > 2)
      {
        m_fixed_rulings.Clear();
        m_rulings.Clear();
        m_rulings = rulings.ToList();
      }
    }

    /// <summary>
    /// Writes each anchor followed by evenly spaced rulings up to the next anchor. With more than
    /// two anchors, each gap gets a share of density proportional to its summed size on both rails,
    /// truncated to int. Size means arc length or parameter span, depending on the spacing. With
    /// two anchors the gap gets the full density. A gap of n spans adds n-1 interior rulings.
    /// Example: density 10 and a gap holding 30% of the total gives 3 spans and two interior
    /// rulings.
    /// </summary>
    public void RebuildRulings(int density)
    {
      if (m_rail0 == null || m_rail1 == null) return;

      if (m_rulings == null)
        m_rulings = new List<Point2d>();
      m_rulings.Clear();

      Interval rail0_dom = m_rail0.Domain;
      Interval rail1_dom = m_rail1.Domain;
      // AddFixedRuling appends unchecked while fewer than two anchors exist, so the start and end
      // pairs become anchors 0 and 1.
      if (m_fixed_rulings.Count < 2)
      {
        m_fixed_rulings.Clear();
        AddFixedRuling(rail0_dom.Min, rail1_dom.Min);
        AddFixedRuling(rail0_dom.Max, rail1_dom.Max);
      }
      double whole_dist0 = (m_spacing_type == SpacingType.Lengths) ? m_rail0.GetLength() : rail0_dom.Length;
      double whole_dist1 = (m_spacing_type == SpacingType.Lengths) ? m_rail1.GetLength() : rail1_dom.Length;

      m_rulings.Add(m_fixed_rulings[0]);
      for (int k = 1; k < m_fixed_rulings.Count; k++)
      {
        Interval rail0_dom_k = new Interval(m_fixed_rulings[k-1].X, m_fixed_rulings[k].X);
        Interval rail1_dom_k = new Interval(m_fixed_rulings[k-1].Y, m_fixed_rulings[k].Y);
      
        if (m_spacing_type == SpacingType.Lengths)
        {
          double rail0_dist = m_rail0.GetLength(rail0_dom_k);
          double rail1_dist = m_rail1.GetLength(rail1_dom_k);
          int density_k = (m_fixed_rulings.Count > 2) ? (int)(density*((rail0_dist + rail1_dist)/(whole_dist0 + whole_dist1))) : density;
          // A share of 0 or 1 leaves the inner loop empty, so the quotient, which is infinite when
          // density_k is 0, is never used.
          double delta_rail0 = rail0_dist / density_k;
          double delta_rail1 = rail1_dist / density_k;
          // LengthParameter measures from the rail start, so the walk begins at the arc length up
          // to the previous anchor.
          double current_rail0 = m_rail0.GetLength(new Interval(rail0_dom.Min, m_fixed_rulings[k-1].X));
          double current_rail1 = m_rail1.GetLength(new Interval(rail1_dom.Min, m_fixed_rulings[k-1].Y));
          for (int i = 1; i < density_k; ++i)
          {
            current_rail0 += delta_rail0;
            current_rail1 += delta_rail1;
            double t0, t1;
            m_rail0.LengthParameter(current_rail0, out t0);
            m_rail1.LengthParameter(current_rail1, out t1);
            var t = new Point2d(t0, t1);
            // Only add the ruling if each parameter is > the last entry.
            var last_t = m_rulings.Last();
            if ((last_t.X < t.X) && (last_t.Y < t.Y))
              m_rulings.Add(t);
          }
        }
        else
        {
          double rail0_dist = rail0_dom_k.Length;
          double rail1_dist = rail1_dom_k.Length;
          int density_k = (m_fixed_rulings.Count > 2) ? (int)(density*((rail0_dist + rail1_dist)/(whole_dist0 + whole_dist1))) : density;
          double delta_rail0 = rail0_dist / density_k;
          double delta_rail1 = rail1_dist / density_k;
          double current_rail0 = m_fixed_rulings[k-1].X;
          double current_rail1 = m_fixed_rulings[k-1].Y;
          for (int i = 1; i < density_k; i++)
          {
            current_rail0 += delta_rail0;
            current_rail1 += delta_rail1;
            var t_new = new Point2d(current_rail0, current_rail1);
            if (m_rulings.Last().X < t_new.X && m_rulings.Last().Y < t_new.Y)
              m_rulings.Add(t_new);
          }
        }

        m_rulings.Add(m_fixed_rulings[k]);
      }
    }

    /// <summary>
    /// Values below 1 are raised to 1. A real change empties the dense rulings so the next Rulings
    /// read rebuilds them.
    /// </summary>
    public int Density
    {
      get { return m_density; }
      set {
        if (value < 1)
          value = 1;
        if (value != m_density) { m_density = value; m_rulings.Clear(); }
      }
    }
    
    /// <summary>
    /// When a rail is missing, the rebuild does nothing and the empty list comes back.
    /// </summary>
    public IEnumerable<Point2d> Rulings
    {
      get
      {
        if (m_rulings == null || m_rulings.Count < 1)
          RebuildRulings(m_density);
        return m_rulings;
      }
    }

    /// <summary>
    /// Takes the frames of both rails at the ruling ends, crosses each frame normal with the unit
    /// ruling direction, and dots the results. By Lagrange's identity this equals n0·n1 minus
    /// (r·n0)(r·n1). A missing rail, a failed frame or a zero-length ruling returns -1.
    /// </summary>
    static public double CalcRulingTwist(NurbsCurve rail0, NurbsCurve rail1, double t0, double t1)
    {
      const double ret_error = -1;

      if (rail0 == null || rail1 == null) return ret_error;

      Plane rail0pl, rail1pl;      
      if (rail0.FrameAt(t0, out rail0pl) && rail1.FrameAt(t1, out rail1pl))
      {
        Vector3d ruling = rail1pl.Origin - rail0pl.Origin;
        if (ruling.Unitize())
        {
          Vector3d rail0xruling = Vector3d.CrossProduct(ruling, rail0pl.Normal);
          Vector3d rail1xruling = Vector3d.CrossProduct(ruling, rail1pl.Normal);
          return rail0xruling * rail1xruling;
        }
      }

      return ret_error;
    }
  }

  /// <summary>
  /// The caches run in a chain: input curves become rails on first read, rails give rulings,
  /// rulings give breps, and breps give meshes. Setters clear the levels below them.
  /// </summary>
  public class TestDevLoftVM : ViewModel, IDisposable
  {
    /// <summary>
    /// Keyed by document runtime serial number. Entries are added by FromDocument and removed and
    /// disposed when their document closes.
    /// </summary>
    static readonly Dictionary<uint, TestDevLoftVM> g_vm_dictionary = new Dictionary<uint, TestDevLoftVM>();
    uint m_doc_rsn;

    ObjRef m_railref0, m_railref1;
    Curve m_input_curve0, m_input_curve1;
    bool m_b_flip0, m_b_flip1;
    DevLoft m_loft = new DevLoft();

    // Surface for visualization. Become invalid any time the inputs change.
    Brep[] m_surfaces;
    // Even though we're not really building meshes, we may still want to shade the surface with curvature colors
    Mesh[] m_meshes;
    CurvatureAnalysisSettingsState m_curvature_settings = CurvatureAnalysisSettings.GetCurrentState();
    /// <summary>
    /// Stays true until the first mesh build, which fits the curvature color range to those meshes
    /// once; later builds keep that range.
    /// </summary>
    bool autorange = true;

    public TestDevLoftVM(uint doc_rsn)
    {
      m_doc_rsn = doc_rsn;
      m_loft = new DevLoft();
      RhinoDoc.ReplaceRhinoObject += OnReplaceRhinoObject;
    }

    public void Dispose()
    {
      RhinoDoc.ReplaceRhinoObject -= OnReplaceRhinoObject;
    }

    /// <summary>
    /// Fires for every document, so it first filters by serial number. When a picked rail object is
    /// replaced, the new geometry becomes the input curve, which clears that rail, its rulings and
    /// anchors, and the cached surfaces.
    /// </summary>
    void OnReplaceRhinoObject(object sender, RhinoReplaceObjectEventArgs args)
    {
      if ((args.Document?.RuntimeSerialNumber ?? 0) != this.DocRsn)
        return;

      var doc_rsn = (uint)(args.Document?.RuntimeSerialNumber ?? 0);
      var vm = TestDevLoftVM.FromDocument(doc_rsn);
      if (vm == null || vm.RailRef0 == null || vm.RailRef1 == null)
        return;

      if (args.ObjectId == vm.RailRef0.ObjectId)
        vm.InputCurve0 = args.NewRhinoObject.Geometry as Curve;

      if (args.ObjectId == vm.RailRef1.ObjectId)
        vm.InputCurve1 = args.NewRhinoObject.Geometry as Curve;
    }

    static EventHandler<DocumentEventArgs> g_close_document_hook;
    static void RemoveViewModelData(object sender, DocumentEventArgs args)
    {
      TestDevLoftVM vm;
      if (!g_vm_dictionary.TryGetValue(args.Document.RuntimeSerialNumber, out vm))
        return;

      g_vm_dictionary.Remove(args.Document.RuntimeSerialNumber);
      if (vm != null)
        vm.Dispose();
    }

    public static TestDevLoftVM FromDocument(uint doc_rsn)
    {
      TestDevLoftVM vm;
      if (g_vm_dictionary.TryGetValue(doc_rsn, out vm))
        return vm;

      // The close hook is attached once, on the first creation, and serves every document.
      if (null == g_close_document_hook)
      {
        g_close_document_hook = RemoveViewModelData;
        RhinoDoc.CloseDocument += g_close_document_hook;
      }

      vm = new TestDevLoftVM(doc_rsn);

      g_vm_dictionary.Add(doc_rsn, vm);

      return vm;
    }

    public uint DocRsn { get { return m_doc_rsn; } }
    public RhinoDoc Document { get { return RhinoDoc.FromRuntimeSerialNumber(m_doc_rsn); } }

    /// <summary>
    /// New settings do not clear m_meshes, so they show only after ResetSurfaces.
    /// </summary>
    public CurvatureAnalysisSettingsState CurvatureSettings
    {
      get { return m_curvature_settings; }
      set
      {
        if (m_curvature_settings != value)
        {
          m_curvature_settings = value;
        }
      }
    }

    public Brep[] Surfaces
    {
      get
      {
        // An empty array is not rebuilt here, because CreateSurfaces returns at once while
        // m_surfaces is non-null; only ResetSurfaces allows a retry.
        if (m_surfaces == null || m_surfaces.Count() == 0)
          CreateSurfaces();
        return m_surfaces;
      }
    }

    public Mesh[] Meshes
    {
      get
      {
        if (m_meshes == null || m_meshes.Count() == 0)
        {
          // Create meshes with whatever the current curvature setting preferences are...
          var srfs = this.Surfaces;
          if (srfs != null)
          {
            int srf_count = srfs.Count();
            for (var i = 0; i < srf_count; i++)
            {
              var new_meshes = Brep.CreateCurvatureAnalysisMesh(srfs[i], this.m_curvature_settings);
              if (m_meshes == null) m_meshes = new_meshes;
              else m_meshes = m_meshes.Concat(new_meshes).ToArray();
            }
            if (autorange)
            {
              CurvatureAnalysisSettings.CalculateCurvatureAutoRange(m_meshes, ref m_curvature_settings);
              autorange = false;
            }
          }
        }
        return m_meshes;
      }
    }

    /// <summary>
    /// Turns each ruling pair into a line between the two rail points and sweeps along both rails
    /// using those lines as shapes, at tolerance 0.01. The sweep is closed only when both rails are
    /// closed. Reading Rulings can trigger a rebuild. One pass counts the valid breps to size the
    /// array, and a second pass copies them.
    /// </summary>
    public void CreateSurfaces()
    {
      if (m_surfaces != null) return;

      int rulings_count = (Rulings == null) ? 0 : Rulings.Count();
      if (Rail0 == null || Rail1 == null || 1 > rulings_count)
      {
        return;
      }

      List<double> rail0prms = new List<double>();
      List<double> rail1prms = new List<double>();

      List<Curve> rulings = new List<Curve>();

      Point2d[] rulings_arr = Rulings.ToArray();
      for (int i = 0; i < rulings_count; i++)
      {
        Point3d pt0 = Rail0.PointAt(rulings_arr[i].X);
        Point3d pt1 = Rail1.PointAt(rulings_arr[i].Y);
        Curve ruling = new LineCurve(pt0, pt1);
        rulings.Add(ruling);
        rail0prms.Add(rulings_arr[i].X);
        rail1prms.Add(rulings_arr[i].Y);
      }
      
      var breps = Brep.CreateFromSweep(Rail0, Rail1, rulings, Rail0.IsClosed && Rail1.IsClosed, 0.01);

      int okcount = 0;
      foreach (var b in breps)
        if (b.IsValid) okcount++;
      m_surfaces = new Brep[okcount];
      okcount = 0;
      foreach (var b in breps)
        if (b.IsValid) m_surfaces[okcount++] = b;
    }

    public void ResetSurfaces()
    {
      m_surfaces = null;
      m_meshes = null;
    }

    /// <summary>
    /// Dropping the cached surfaces and meshes, then redrawing, lets the conduit show the new
    /// rulings at once.
    /// </summary>
    public void AddFixedRuling(double t0, double t1)
    {
      m_loft?.AddFixedRuling(t0, t1);
      ResetSurfaces();
      Document?.Views?.Redraw();
    }

    public void SetFixedRuling(int idx, double t0, double t1)
    {
      m_loft?.SetFixedRuling(idx, t0, t1);
      ResetSurfaces();
      Document?.Views?.Redraw();
    }

    public int RulingCount
    {
      get { return m_loft.Density; }
      set
      {
        if (value == m_loft.Density)
          return;
        // Values below 2 are ignored without any feedback.
        if (value < 2) return;
        m_loft.Density = value;
        ResetSurfaces();
      }
    }

    public IEnumerable<Point2d> Rulings
    {
      // Reading this.Rail0 and this.Rail1 first converts pending input curves into loft rails.
      // This is needed because DevLoft.RebuildRulings checks only its own rail fields.
      get { if (this.Rail0 == null || this.Rail1 == null) return null; return m_loft.Rulings; }
    }

    public IEnumerable<Point2d> FixedRulings
    {
      get { if (m_loft == null) return null; return m_loft.FixedRulings; }
    }

    public void UntwistRulings()
    {
      var uts = this.Rulings;
      // The rulings are passed by reference and may come back changed. A true result replaces the
      // loft's set, but ReplaceRulings ignores two or fewer rulings.
      if (DevelopableSrf.UntwistRulings(this.Rail0, this.Rail1, ref uts))
      {
        m_loft.ReplaceRulings(uts);
        ResetSurfaces();
        Document?.Views?.Redraw();
      }
    }
    public int SpacingIndex
    {
      get { return (int)this.SpacingType; }
      set {
        if ((int)this.SpacingType == value)
          return;
        this.SpacingType = (DevLoft.SpacingType)value;
      }
    }

    public DevLoft.SpacingType SpacingType
    {
      get { return m_loft.Spacing; }
      // Unlike the rail and ruling edits, this setter does not redraw.
      set { if (m_loft.Spacing != value) { m_loft.Spacing = value; ResetSurfaces(); } }
    }

    /// <summary>
    /// The rail is converted only while the loft has none. A new input curve nulls it, so the next
    /// read applies the current flip.
    /// </summary>
    public NurbsCurve Rail0 {
      get {
        if (m_loft.Rail0 == null && null != m_input_curve0)
          m_loft.Rail0 = GetRailCurve(m_input_curve0, m_b_flip0);
        return m_loft.Rail0;
      }
    }

    public NurbsCurve Rail1 {
      get {
        if (m_loft.Rail1 == null && null != m_input_curve1)
          m_loft.Rail1 = GetRailCurve(m_input_curve1, m_b_flip1);
        return m_loft.Rail1;
      }
    }

    NurbsCurve GetRailCurve(Curve input_curve, bool flip)
    {
      NurbsCurve rail = null;
      if (null != input_curve)
      {
        rail = input_curve.ToNurbsCurve();

        if (flip)
          rail.Reverse();
      }
      return rail;
    }

    public ObjRef RailRef0
    {
      get { return m_railref0; }
      // CurveParameter gives the picked curve and the parameter at the pick. A pick past the
      // domain middle sets Flip0, so the reversed rail starts at the end nearer the pick. For a
      // 0..10 domain, t = 7 flips and t = 3 does not. Flip0 is set before InputCurve0 so the
      // rebuilt rail uses it.
      set { m_railref0 = value;
        double t;
        var rc = m_railref0.CurveParameter(out t);
        this.Flip0 = (rc != null && t > rc.Domain.Mid);
        this.InputCurve0 = rc;
      }
    }

    public ObjRef RailRef1
    {
      get { return m_railref1; }
      set { m_railref1 = value;
        double t;
        var rc = m_railref1.CurveParameter(out t);
        this.Flip1 = (rc != null && t > rc.Domain.Mid);
        this.InputCurve1 = rc;
      }
    }

    public bool Flip0
    {
      get { return m_b_flip0; }
      // Changing the flag alone leaves an already built rail as it is.
      set
      {
        if (value == m_b_flip0)
          return;
        m_b_flip0 = value;
      }
    }

    public bool Flip1
    {
      get { return m_b_flip1; }
      set
      {
        if (value == m_b_flip1)
          return;
        m_b_flip1 = value;
      }
    }

    public Curve InputCurve0
    {
      set {
        if (m_input_curve0 == value) return;
        m_input_curve0 = value;
        // Setting the rail to null clears the derived rulings and the fixed anchors of the old curve.
        m_loft.Rail0 = null; // new input curve -> clear preview and compute it when needed
        ResetSurfaces();
        Document?.Views?.Redraw();
      }
    }

    public Curve InputCurve1
    {
      set {
        if (m_input_curve1 == value) return;
        m_input_curve1 = value;
        m_loft.Rail1 = null; // new input curve -> clear preview and compute it when needed
        ResetSurfaces();
        Document?.Views?.Redraw();
      }
    }

    /// <summary>
    /// Flip flags keep their values until the next RailRef assignment recomputes them.
    /// </summary>
    public void ClearRails()
    {
      m_railref0 = null;
      m_railref1 = null;
      m_input_curve0 = null;
      m_input_curve1 = null;
      // A fresh DevLoft keeps the density and spacing the panel shows.
      m_loft = new DevLoft { Density = m_loft.Density, Spacing = m_loft.Spacing };
      ResetSurfaces();
      Document?.Views?.Redraw();
    }
  }
}
