/*
 * Runs an interactive mesh edge slide: the user picks mesh edges, then a point or a typed number
 * sets how far those edges slide across their neighbouring faces. SlideGetMeshEdgePoint keeps one
 * Slider per selected mesh object, keyed by object id, and on every mouse move snaps the cursor to
 * the nearest picked edge, turns that position into a signed slide amount and re-processes every
 * slider so the preview follows the cursor. SlideCommand loops on the getter until the user stops
 * choosing options, collects the slid meshes and touched topology vertices, optionally snaps those
 * vertices onto retopology targets, and replaces the document objects. SlideCommandSettings keeps
 * the offset mode and smoothness between runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Commands;
using Rhino.DocObjects;

namespace MeshUtilities
{
  /// <summary>
  /// Point getter that previews the slide live and, once Get returns, hands back the per-object
  /// results of the sliders it owns.
  /// </summary>
  class SlideGetMeshEdgePoint : GetPoint
  {
    /// <summary>
    /// One slider per selected mesh object, keyed by the object's id; each holds its own source
    /// mesh and picked edge indices.
    /// </summary>
    private Dictionary<Guid, Slider> _sliders;
    private double _amount;
    private bool _proportionalOffset;
    private double _smoothness;
    /// <summary>
    /// All selected meshes appended together, used only to constrain the cursor to their surfaces.
    /// </summary>
    private Mesh _combinedMesh;
    private MeshSubObjectSelection _meshSubObjectSelection;

    /// <summary>
    /// The three property setters below run before _sliders exists, so their null checks skip the
    /// sliders; each slider is then given the same values directly inside the loop.
    /// </summary>
    public SlideGetMeshEdgePoint(RhinoDoc document, MeshSubObjectSelection meshSubObjectSelection, bool proportionalOffset, double amount, double smoothness)
    {
      _meshSubObjectSelection = meshSubObjectSelection;
      ProportionalOffset = proportionalOffset;
      Amount = amount;
      Smoothness = smoothness;
      Document = document;
      _combinedMesh = new Mesh();
      _sliders = new Dictionary<Guid, Slider>();
      foreach (var kv in _meshSubObjectSelection.ObjectComponenIndices)
      {
        var id = kv.Key;
        var indices = kv.Value;
        var obj = Document.Objects.FindId(id) as MeshObject;
        // Any selected id that does not resolve to a mesh object aborts construction.
        if (obj == null)
          throw new ArgumentException("Invalid objects passed to SlideGetMeshEdgePoint");
        var mesh = obj.MeshGeometry;
        var slider = new Slider(mesh, indices.ConvertAll(ci => ci.Index));
        slider.Proportional = ProportionalOffset;
        slider.Amount = Amount;
        slider.Smoothness = smoothness;
        _sliders[id] = slider;
        _combinedMesh.Append(mesh);
      }
      // Constraining to the combined mesh keeps e.Point in OnMouseMove on one of the selected
      // meshes.
      Constrain(_combinedMesh, false);
    }

    /// <summary>
    /// Brute-force search over every picked edge of every slider, measuring against the finite edge
    /// segment; with no usable edge the result stays Point3d.Unset, the index stays -1 and the id
    /// stays Guid.Empty.
    /// </summary>
    public Point3d CalculateClosestPoint(Point3d point)
    {
      ClosestPoint = Point3d.Unset;
      double minDistance = double.MaxValue;
      ClosestEdgeIndex = -1;
      ClosestObjectId = Guid.Empty;
      foreach (var kv in _sliders)
      {
        var id = kv.Key;
        var slider = kv.Value;
        var mesh = slider.Mesh;
        foreach (var index in slider.PickEdgeIndices)
        {
          // Picked indices outside the mesh's topology edge range are skipped rather than failing.
          if (index < 0 || mesh.TopologyEdges.Count <= index) continue;
          var tmp = mesh.TopologyEdges.EdgeLine(index).ClosestPoint(point, true); 
          var distance = tmp.DistanceTo(point);
          // Strict comparison keeps the first edge found when two are equally close.
          if (distance < minDistance)
          {
            minDistance = distance;
            ClosestPoint = tmp;
            ClosestEdgeIndex = index;
            ClosestObjectId = id;
          }
        }
      }
      return ClosestPoint;
    }

    /// <summary>
    /// Converts the cursor into a signed slide amount and re-runs every slider, so OnDynamicDraw
    /// always draws results for the current cursor position.
    /// </summary>
    protected override void OnMouseMove(GetPointMouseEventArgs e)
    {
      CalculateClosestPoint(e.Point);

      if (ClosestPoint.IsValid)
      {
        double d = _sliders[ClosestObjectId].DistanceToSlideEdge(ClosestEdgeIndex, ClosestPoint);
        // The sign comes from which side of the picked edge the cursor lies on, as reported by the
        // slider.
        double s = _sliders[ClosestObjectId].IsPositiveSlideEdge(ClosestEdgeIndex) ? d : -d;
        var l = _sliders[ClosestObjectId].Mesh.TopologyEdges.EdgeLine(ClosestEdgeIndex).Length;
        // Proportional mode expresses the amount as a fraction of the picked edge's length, e.g. a
        // signed distance of 2 on an edge of length 8 gives 0.25; absolute mode uses the distance
        // itself.
        if (ProportionalOffset)
          Amount = s / l;
        else
          Amount = s;
        // Pushes mode and amount to every slider even when Amount was unchanged (its setter only
        // propagates changes), then processes each so all meshes slide by the same amount.
        foreach (var st in _sliders.Values)
        {
          st.Proportional = ProportionalOffset;
          st.Amount = Amount;
          st.Process();
        }
      }
      
      base.OnMouseMove(e);
    }
    
    protected override void OnDynamicDraw(GetPointDrawEventArgs e)
    {
      // Arrows along each slider's positive slide edges show which direction counts as a positive
      // amount.
      if (_sliders != null)
        foreach (var slider in _sliders.Values)
          foreach (Line line in slider.PositiveSlideEdgeLines)
            e.Display.DrawArrow(line, System.Drawing.Color.AliceBlue, 15, 0);
      if (ClosestPoint.IsValid)
      {
        e.Display.DrawPoint(ClosestPoint, Rhino.ApplicationSettings.AppearanceSettings.DefaultObjectColor);
        if (_sliders != null)
          foreach (var slider in _sliders.Values)
            if (slider.Status == Slider.EStatus.Succeeded)
              e.Display.DrawLines(slider.PreviewLines, System.Drawing.Color.Black);
      }
    }

    #region public methods and properties

    public RhinoDoc Document { get; private set; }
    public int ClosestEdgeIndex { get; private set; }
    public Point3d ClosestPoint { get; private set; }
    public Guid ClosestObjectId { get; private set; }
    /// <summary>
    /// Setting a new value forwards it to every existing slider; setting an equal value does
    /// nothing, and no processing happens here.
    /// </summary>
    public double Amount
    {
      get { return _amount; }
      set
      {
        if (_amount != value)
        {
          if (_sliders != null)
            foreach (var kv in _sliders)
              kv.Value.Amount = value;
          _amount = value;
        }
      }
    }

    public bool ProportionalOffset
    {
      get { return _proportionalOffset; }
      set
      {
        if (_proportionalOffset != value)
        {
          if (_sliders != null)
            foreach (var kv in _sliders)
              kv.Value.Proportional = value;
          _proportionalOffset = value;
        }
      }
    }

    public double Smoothness
    {
      get { return _smoothness; }
      set
      {
        if (_smoothness != value)
        {
          if (_sliders != null)
            foreach (var kv in _sliders)
              kv.Value.Smoothness = value;
          _smoothness = value;
        }
      }
    }

    /// <summary>
    /// A typed number replaces the cursor-derived amount and reprocesses every slider; after a
    /// point pick the sliders already hold the last mouse-move result. Objects whose slider did not
    /// succeed are left out of the returned map.
    /// </summary>
    public Dictionary<Guid, Mesh> SlidedMeshes()
    {
      if (Result() == GetResult.Number)
      {
        Amount = Number();
        foreach (var kv in _sliders)
          kv.Value.Process();
      }

      var rc = new Dictionary<Guid, Mesh>();
      foreach (var kv in _sliders)
        if (kv.Value.Succeeded)
          rc.Add(kv.Key, kv.Value.ResultMesh);
      return rc;
    }

    /// <summary>
    /// Applies the same typed-number handling as SlidedMeshes before collecting, from each
    /// succeeded slider, the set of topology vertices it moved.
    /// </summary>
    public Dictionary<Guid, HashSet<int>> SlidedTopVertices()
    {
      if (Result() == GetResult.Number)
      {
        Amount = Number();
        foreach (var kv in _sliders)
          kv.Value.Process();
      }

      var rc = new Dictionary<Guid, HashSet<int>>();
      foreach (var kv in _sliders)
        if (kv.Value.Succeeded)
          rc.Add(kv.Key, kv.Value.SlidedTopVertices);
      return rc;
    }

    #endregion
  }
  
  // Stores the most recently used settings  
  class SlideCommandSettings
  {
    /// <summary>
    /// Created lazily on first access and kept in a static field, so settings last for the rest of
    /// the session.
    /// </summary>
    static SlideCommandSettings _instance;
    private bool _proportional;
    private double _smoothness;

    private SlideCommandSettings() { }
    public static SlideCommandSettings Instance
    {
      get
      {
        if (_instance == null)
          _instance = new SlideCommandSettings();
        return _instance;
      }
    }

    public bool Proportional
    {
      get { return _proportional; }
      set { _proportional = value; }
    }

    public double Smoothness
    {
      get { return _smoothness; }
      set { _smoothness = value; }
    }
  }

  public class SlideCommand : Command
  {
    /// <summary>
    /// Selects the interactive path when true and the fixed-amount path when false.
    /// </summary>
    public static bool FullVersion = true;

    public SlideCommand()
    {
      // Each construction overwrites the static reference, so Instance returns the most recently
      // created command object.
      _instance = this;
    }

    private static SlideCommand _instance;
    public static SlideCommand Instance { get { return _instance; } }

    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "Slide"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense())
        return Result.Cancel;

      MeshSubObjectSelection meshSubObject = null;
      // Both the interactive and the limited branches need meshSubObject, which is only filled
      // when the selection returns GetResult.Object.
      var rc = Utilities.GetMeshEdges(doc, mode, "Select edges to slide", ref meshSubObject, true, false, true);
      if (rc != GetResult.Object)
        return Result.Cancel;

      if (FullVersion)
      {
        Dictionary<Guid, Mesh> slidedMeshes = new Dictionary<Guid, Mesh>();
        Dictionary<Guid, HashSet<int>> slidedVertices = new Dictionary<Guid, HashSet<int>>();

        OptionToggle optionToggleProportional = new OptionToggle(SlideCommandSettings.Instance.Proportional, "Absolute", "Proportional");
        OptionDouble optionDoubleSmoothness = new OptionDouble(SlideCommandSettings.Instance.Smoothness, 0.0, 1.0);
        OptionToggle optionToggleRetopoSnap = new OptionToggle(RetopoSettings.Instance.RetopoSnapEnabled, "Off", "On");
        OptionDouble optionDoubleRetopoOffset = new OptionDouble(RetopoSettings.Instance.RetopoOffset);
        // The getter starts at amount 0.5 with the last stored offset mode and smoothness.
        using (var getter = new SlideGetMeshEdgePoint(doc, meshSubObject, optionToggleProportional.CurrentValue, 0.5, optionDoubleSmoothness.CurrentValue))
        {
          getter.SetCommandPrompt("Slide amount. Select point");
          // A typed zero is rejected, so a numeric entry always slides.
          getter.AcceptNumber(enable: true, acceptZero: false);

          GetResult res = GetResult.Option;
          // Options are rebuilt on every pass because RetopoOffset and RetopoObjects appear only
          // while retopo snapping is on; each option pick saves the new value and prompts again.
          while (res == GetResult.Option)
          {
            // -1 marks an option not added on this pass, so it matches no picked option.
            int idxRetopoSnap = -1;
            int idxRetopoOffset = -1;
            int idxRetopoObjects = -1;
            getter.ClearCommandOptions();
            int idxProportional = getter.AddOptionToggle("OffsetMode", ref optionToggleProportional);
            int idxSmoothness = getter.AddOptionDouble("Smoothness", ref optionDoubleSmoothness);
            idxRetopoSnap = getter.AddOptionToggle("RetopoSnap", ref optionToggleRetopoSnap);
            if (optionToggleRetopoSnap.CurrentValue)
            {
              idxRetopoOffset = getter.AddOptionDouble("RetopoOffset", ref optionDoubleRetopoOffset);
              idxRetopoObjects = getter.AddOption("RetopoObjects");
            }
            // Re-applies mode and smoothness before each Get so a changed option takes effect in
            // the next preview.
            getter.ProportionalOffset = optionToggleProportional.CurrentValue;
            getter.Smoothness = optionDoubleSmoothness.CurrentValue;
            res = getter.Get();
            if (res == GetResult.Option && idxRetopoSnap == getter.Option().Index)
            {
              RetopoSettings.Instance.RetopoSnapEnabled = optionToggleRetopoSnap.CurrentValue;
            }
            else if (res == GetResult.Option && idxRetopoOffset == getter.Option().Index)
            {
              RetopoSettings.Instance.RetopoOffset = optionDoubleRetopoOffset.CurrentValue;
            }
            else if (res == GetResult.Option && idxRetopoObjects == getter.Option().Index)
            {
              RetopoSettings.SelectRetopoObjects(doc, mode, false, true);
            }
            else if (res == GetResult.Option && idxProportional == getter.Option().Index)
            {
              SlideCommandSettings.Instance.Proportional = optionToggleProportional.CurrentValue;
            }
            else if (res == GetResult.Option && idxSmoothness == getter.Option().Index)
            {
              SlideCommandSettings.Instance.Smoothness = optionDoubleSmoothness.CurrentValue;
            }
          }

          // A point pick and a typed number are collected the same way; any result other than
          // Cancel ends the command as a failure.
          if (res == GetResult.Point)
          {
            slidedMeshes = getter.SlidedMeshes();
            slidedVertices = getter.SlidedTopVertices();
          }
          else if (res == GetResult.Number)
          {
            slidedMeshes = getter.SlidedMeshes();
            slidedVertices = getter.SlidedTopVertices();
          }
          else if (res == GetResult.Cancel)
          {
            return Result.Cancel;
          }
          else
          {
            return Result.Failure;
          }
        }//using getter

        // Starts by counting objects that produced no slide result; invalid meshes and failed
        // replacements add to it. For example, 3 selected objects with 2 results start the count
        // at 1.
        int cnt = meshSubObject.ObjectComponenIndices.Count - slidedMeshes.Count;
        foreach (var kv in slidedMeshes)
        {
          if (!kv.Value.IsValidWithLog(out string log))
          {
            cnt++;
            continue;
          }

          // Only vertices actually moved by the slide for this object are snapped onto the
          // retopology objects.
          if (RetopoSettings.Instance.RetopoSnapEnabled && slidedVertices.TryGetValue(kv.Key, out var affectedVertices))
          {
            var objs = new List<GeometryBase>();
            foreach (var objId in RetopoSettings.Instance.RetopoObjectIds)
            {
              var rhobj = doc.Objects.FindId(objId);
              // Retopology ids that no longer resolve, or whose geometry is null, are skipped.
              if (rhobj is null) continue;
              var geo = rhobj.Geometry as GeometryBase;
              if (geo is null) continue;
              objs.Add(geo);
            }
            double offset = RetopoSettings.Instance.RetopoOffset;
            string outSnapError;
            if (!Utilities.RetopoSnap(kv.Value, affectedVertices, objs, offset, out outSnapError))
            {
              RhinoApp.WriteLine("Retopo snap failed: {0}", outSnapError);
              // A snap failure ends the command at once; meshes already replaced earlier in this
              // loop stay replaced.
              return Result.Failure;
            }
          }

          if (!doc.Objects.Replace(kv.Key, kv.Value))
            cnt++;
        }

        if (0 < cnt)
          RhinoApp.WriteLine("Failed slide on {0} object(s)", cnt);
      }//if FullVersion
      else //Limited version
      {
        // Fixed slide of a quarter edge length, no smoothing, and no interaction; objects that no
        // longer exist are skipped without being counted.
        int cnt = 0;
        foreach (var entry in meshSubObject.ObjectComponenIndices)
        {
          var id = entry.Key;
          var indices = entry.Value;

          var obj = doc.Objects.FindId(id) as MeshObject;
          if (obj == null)
            continue;

          var mesh = obj.MeshGeometry;

          var slider = new Slider(mesh, indices.ConvertAll(ci => ci.Index));
          slider.Proportional = true;
          slider.Amount = 0.25;
          slider.Smoothness = 0;
          var success = slider.Process();
          if (!success)
          {
            cnt++;
            continue;
          }

          string log;
          var resultMesh = slider.ResultMesh;
          if (!resultMesh.IsValidWithLog(out log))
            cnt++;
          else if (!doc.Objects.Replace(id, resultMesh))
            cnt++;
        }
        if (0 < cnt)
          RhinoApp.WriteLine("Failed slide on {0} object(s)", cnt);
      }

      // Success is returned even when some objects failed; failures are only reported as a count.
      return Result.Success;
    }
  }
}
