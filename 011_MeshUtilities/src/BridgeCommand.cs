/*
 * Runs an interactive mesh edge bridge. The command loops until the user picks edges that
 * EdgeBridger accepts. It then drives an EdgeBridgerGetSettings point getter whose options feed
 * segment count, smoothness, join and weld settings into the bridger, while each redraw rebuilds
 * and previews the bridge. Point clicks go to the bridger and Enter accepts; the final mesh is
 * then processed, optionally snapped to Retopo objects, oriented, and welded either alone or
 * joined with the source meshes, which are then deleted. Option values persist between runs in the
 * BridgeCommandSettings and RetopoSettings singletons, and object snap settings are forced on and
 * restored on every return that follows.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.ApplicationSettings;
using System;
using System.Diagnostics;
using System.Collections.Generic;

namespace MeshUtilities
{
  /// <summary>
  /// Bridge helper class to store state
  /// </summary>
  internal class EdgeBridgerGetSettings : GetPoint
  {
    /// <summary>
    /// This is the bridger being previewed and edited; every Segments or Smoothness change made
    /// through this getter is forwarded to it.
    /// </summary>
    private EdgeBridger _edgeBridger;
    /// <summary>
    /// These are local copies that let the setters skip forwarding when a value has not changed.
    /// </summary>
    private int _segments;
    private double _smoothness;

    /// <summary>
    /// Constructor. Input must be valid
    /// </summary>
    /// <param name="edgeBridger"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public EdgeBridgerGetSettings(EdgeBridger edgeBridger, bool joinOuput, double weldAngleDeg)
    {
      // The constructor throws before any other setup, so the setters below always find a bridger.
      // Routing the bridger's own values through them keeps the local fields equal to the bridger
      // from the start.
      _edgeBridger = edgeBridger ?? throw new ArgumentNullException("Null EdgeBridger passed in");
      Segments = edgeBridger.Segments;
      Smoothness = edgeBridger.Smoothness;
      JoinOutput = joinOuput;
      WeldAngleDeg = weldAngleDeg;
      // Add points of existing mesh to snap support
      AddSnapPoints(edgeBridger.ControlPoints.ToArray());
    }

    protected override void OnMouseMove(GetPointMouseEventArgs e)
    {
      base.OnMouseMove(e);
    }

    /// <summary>
    /// This runs on every redraw during Get. Process is rerun first so the preview reflects the
    /// latest segment count, smoothness and control point clicks before the mesh wires, control
    /// points and end arrows are drawn.
    /// </summary>
    protected override void OnDynamicDraw(GetPointDrawEventArgs e)
    {
      _edgeBridger.Process();
      // Draw resulting bridge mesh
      var outputMesh = _edgeBridger.BridgeMesh;
      // BridgeMesh may be null when processing produced nothing; in that case only the points and
      // arrows are drawn.
      if (null != outputMesh)
      {
        var color = AppearanceSettings.DefaultObjectColor;
        e.Display.DrawMeshWires(outputMesh, color);
      }

      foreach (var p in _edgeBridger.ControlPoints)
      {
        e.Display.DrawPoint(p, System.Drawing.Color.AliceBlue);
      }

      foreach (var pl in _edgeBridger.OrientedEndPolylines)
      {
        e.Display.DrawPolyline(pl, System.Drawing.Color.AliceBlue);
        // The arrow sits at the polyline's last vertex and points along its tangent at parameter
        // 1.0, so each end polyline shows which way it runs.
        e.Display.DrawArrowHead(pl.Last, pl.TangentAt(1.0), System.Drawing.Color.AliceBlue, 18.0, 0.0);
      }
    }

    /// <summary>
    /// Gets and sets the segment count of the object
    /// </summary>
    public int Segments
    {
      get { return _segments; }
      set
      {
        // Forwarding only on change avoids touching the bridger when RunCommand reassigns the same
        // option value on every loop pass.
        if (_segments != value)
        {
          if (null != _edgeBridger)
            _edgeBridger.Segments = value;
          _segments = value;
        }
      }
    }

    /// <summary>
    /// Gets and sets the smoothness of the object
    /// </summary>
    public double Smoothness
    {
      get { return _smoothness; }
      set
      {
        // Like Segments, a changed smoothness is forwarded to the bridger only when it differs
        // from the stored value.
        if (_smoothness != value)
        {
          if (null != _edgeBridger)
            _edgeBridger.Smoothness = value;
          _smoothness = value;
        }
      }
    }

    /// <summary>
    /// These two values are stored for the caller only and are not forwarded to the bridger.
    /// </summary>
    public bool JoinOutput { get; set; }
    public double WeldAngleDeg { get; set; }
  }

  /// <summary>
  /// Singleton class to store command state
  /// </summary>
  internal class BridgeCommandSettings
  {
    /// <summary>
    /// The single instance is created lazily on first access and, being static, keeps option values
    /// for later runs of the command in the same session.
    /// </summary>
    private static BridgeCommandSettings _instance;
    /// <summary>
    /// First-run defaults are one segment, a 45 degree weld angle, join off and smoothness 0.
    /// </summary>
    private int _segments = 1;
    private bool _joinOutput;
    private double _weldAngleDeg = 45;
    private double _smoothness;

    private BridgeCommandSettings()
    {
    }

    /// <summary>
    /// Singleton access
    /// </summary>
    public static BridgeCommandSettings Instance
    {
      get
      {
        if (_instance == null)
          _instance = new BridgeCommandSettings();
        return _instance;
      }
    }

    /// <summary>
    /// Gets and sets the segment count setting
    /// </summary>
    public int Segments
    {
      get { return _segments; }
      set { _segments = value; }
    }

    /// <summary>
    /// Gets and sets the weld join output setting
    /// </summary>
    public bool JoinOutput
    {
      get { return _joinOutput; }
      set { _joinOutput = value; }
    }

    /// <summary>
    /// Gets and sets the weld angle setting in degrees
    /// </summary>
    public double WeldAngleDeg
    {
      get { return _weldAngleDeg; }
      set { _weldAngleDeg = value; }
    }

    /// <summary>
    /// Gets and sets the smoothness setting
    /// </summary>
    public double Smoothness
    {
      get { return _smoothness; }
      set { _smoothness = value; }
    }
  }

  [System.Runtime.InteropServices.Guid("d3fdfb50-49c2-4ee7-b132-e0588fc452a2")]
  public class BridgeCommand : Command
  {
    /// <summary>
    /// When false, RunCommand stops after edge selection and snap setup, restores the snap settings
    /// and returns Success without bridging.
    /// </summary>
    public static bool FullVersion = true;
    private static BridgeCommand _instance;
    public BridgeCommand()
    {
      // Instance holds the most recently constructed command object.
      _instance = this;
    }

    public static BridgeCommand Instance
    {
      get { return _instance; }
    }

    ///<summary>The command name as it appears on the Rhino command line</summary>
    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "Bridge"; }
    }

    protected override Rhino.Commands.Result RunCommand(Rhino.RhinoDoc doc, Rhino.Commands.RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense())
        return Result.Cancel;

      EdgeBridger edgeBridger = null;
      MeshSubObjectSelection meshSubObjectSelection;
      // Edge selection repeats until the bridger accepts it. A rejected selection prints the
      // reason and prompts again, and any result other than an object pick cancels.
      while (true)
      {
        meshSubObjectSelection = null;
        var rc = Utilities.GetMeshEdges(doc, mode, "Select edges to bridge", ref meshSubObjectSelection, true, true, true);
        if (rc != GetResult.Object)
          return Result.Cancel;

        string error;
        edgeBridger = new EdgeBridger(doc, meshSubObjectSelection);
        if (!edgeBridger.ValidateSelection(out error))
        {
          RhinoApp.WriteLine(error);
          edgeBridger = null;
          continue;
        }

        break;
      }

      // Object snap and its Point mode are forced on so clicks can snap to the control points
      // registered by EdgeBridgerGetSettings; the old values are kept so they can be restored.
      var osnapOld = ModelAidSettings.Osnap;
      ModelAidSettings.Osnap = true;
      var osnapModesOld = ModelAidSettings.OsnapModes;
      ModelAidSettings.OsnapModes = osnapModesOld | Rhino.ApplicationSettings.OsnapModes.Point;

      if (FullVersion)
      {
        Mesh bridgeMesh = null;
        HashSet<int> bridgeTopVertices = null;

        var settings = BridgeCommandSettings.Instance;
        // Option bounds are at least 1 segment, a weld angle from 0 to 180 degrees and smoothness
        // from 0 to 1, each starting from the stored setting.
        var optSegments = new OptionInteger(settings.Segments, true, 1);
        var optWeldJoin = new OptionToggle(settings.JoinOutput, "No", "Yes");
        var optWeldAngle = new OptionDouble(settings.WeldAngleDeg, 0, 180);
        var optSmooth = new OptionDouble(settings.Smoothness, 0, 1);
        var optRetopoSnapEnabled = new OptionToggle(RetopoSettings.Instance.RetopoSnapEnabled, "Off", "On");
        var optRetopoOffset = new OptionDouble(RetopoSettings.Instance.RetopoOffset);

        using (var gp = new EdgeBridgerGetSettings(edgeBridger, optWeldJoin.CurrentValue, optWeldAngle.CurrentValue))
        {
          gp.SetCommandPrompt("Bridge options");
          gp.AcceptNothing(true);

          GetResult getRc = GetResult.Option;
          while (true)
          {
            // Retopo option indexes stay -1 when those options are not added, so the comparisons
            // below cannot match them.
            int idxRetopoSnapEnabled = -1;
            int idxRetopoOffset = -1;
            int idxRetopoObjects = -1;

            // Options are rebuilt on every pass because RetopoOffset and RetopoObjects appear only
            // while RetopoSnap is on.
            gp.ClearCommandOptions();
            var idxSegments = gp.AddOptionInteger("Segments", ref optSegments);
            var idxWeldJoin = gp.AddOptionToggle("JoinOutput", ref optWeldJoin);
            var idxWeldAngle = gp.AddOptionDouble("WeldAngle", ref optWeldAngle, "Weld angle in degrees");            
            var idxSmooth = gp.AddOptionDouble("Smoothness", ref optSmooth);

            idxRetopoSnapEnabled = gp.AddOptionToggle("RetopoSnap", ref optRetopoSnapEnabled);
            if (optRetopoSnapEnabled.CurrentValue)
            {
              idxRetopoOffset = gp.AddOptionDouble("RetopoOffset", ref optRetopoOffset);
              idxRetopoObjects = gp.AddOption("RetopoObjects");
            }

            // Current option values are pushed into the getter before Get so the dynamic preview
            // uses them. Segments and Smoothness reach the bridger through the getter's setters.
            gp.Segments = optSegments.CurrentValue;
            gp.JoinOutput = optWeldJoin.CurrentValue;
            gp.WeldAngleDeg = optWeldAngle.CurrentValue;
            gp.Smoothness = optSmooth.CurrentValue;

            getRc = gp.Get();
            // Each chosen option is written back to its settings store, and the loop then repeats
            // with the updated options.
            if (getRc == GetResult.Option && idxRetopoSnapEnabled == gp.Option().Index)
            {
              RetopoSettings.Instance.RetopoSnapEnabled = optRetopoSnapEnabled.CurrentValue;
            }
            else if (getRc == GetResult.Option && idxRetopoOffset == gp.Option().Index)
            {
              RetopoSettings.Instance.RetopoOffset = optRetopoOffset.CurrentValue;
            }
            else if (getRc == GetResult.Option && idxRetopoObjects == gp.Option().Index)
            {
              RetopoSettings.SelectRetopoObjects(doc, mode, false, true);
            }
            else if (getRc == GetResult.Option && idxSegments == gp.Option().Index)
            {
              settings.Segments = optSegments.CurrentValue;
            }
            else if (getRc == GetResult.Option && idxWeldJoin == gp.Option().Index)
            {
              settings.JoinOutput = optWeldJoin.CurrentValue;
            }
            else if (getRc == GetResult.Option && idxWeldAngle == gp.Option().Index)
            {
              settings.WeldAngleDeg = optWeldAngle.CurrentValue;
            }
            else if (getRc == GetResult.Option && idxSmooth == gp.Option().Index)
            {
              settings.Smoothness = optSmooth.CurrentValue;
            }
            else if (getRc != GetResult.Option)
            {
              // A picked point goes to the bridger and input continues. Any other non-option
              // result, such as Enter or cancel, leaves the loop.
              if (getRc == GetResult.Point)
              {
                edgeBridger.OnClick(gp.Point());
                continue;
              }
              break;
            }
          }

          if (getRc == GetResult.Cancel)
          {
            ModelAidSettings.Osnap = osnapOld;
            ModelAidSettings.OsnapModes = osnapModesOld;
            return Result.Cancel;
          }

          // Only a Nothing result, which comes from pressing Enter, accepts the bridge. The mesh
          // is processed once more so it and its top vertex set match the final options; any other
          // result returns Failure.
          if (getRc == GetResult.Nothing)
          {
            edgeBridger.Process();
            bridgeMesh = edgeBridger.BridgeMesh;
            bridgeTopVertices = edgeBridger.BridgeTopVertices;
          }
          else
          {
            ModelAidSettings.Osnap = osnapOld;
            ModelAidSettings.OsnapModes = osnapModesOld;
            return Result.Failure;
          }
        }

        // A null or invalid mesh is only reported, and the command still returns Success.
        if (null == bridgeMesh)
        { RhinoApp.WriteLine("Bridging created null mesh"); }
        else
        {
          string reason;
          if (!(bridgeMesh as Rhino.Runtime.CommonObject).IsValidWithLog(out reason))
          {
            RhinoApp.WriteLine("Bridging created invalid mesh");
          }
          else
          {
            // Geometry of the stored Retopo object ids is gathered, skipping ids no longer in the
            // document. The bridge top vertices are then snapped to it with the stored offset, and
            // a failed snap aborts with Failure.
            if (RetopoSettings.Instance.RetopoSnapEnabled)
            {
              List<GeometryBase> geometry = new List<GeometryBase>();
              foreach (var id in RetopoSettings.Instance.RetopoObjectIds)
              {
                var obj = doc.Objects.FindId(id);
                if (null != obj)
                {
                  var geom = obj.Geometry;
                  if (null != geom)
                    geometry.Add(geom);
                }
              }
              var offset = RetopoSettings.Instance.RetopoOffset;
              string rhErr;
              if (!Utilities.RetopoSnap(bridgeMesh, bridgeTopVertices, geometry, offset, out rhErr))
              {
                RhinoApp.WriteLine("Retopo snap failed: {0}", rhErr);
                ModelAidSettings.Osnap = osnapOld;
                ModelAidSettings.OsnapModes = osnapModesOld;
                return Result.Failure;
              }
            }

            // The angle is converted from degrees to radians for the welder; for example, 45 / 180
            // * pi gives about 0.785.
            double weldAngleRad = optWeldAngle.CurrentValue / 180.0  * Math.PI;
            // Faces are oriented before normals are computed so that the face and vertex normals
            // follow the adjusted orientation.
            MeshFaceAutoOrient.Orient(bridgeMesh, 0);
            bridgeMesh.FaceNormals.ComputeFaceNormals();
            bridgeMesh.Normals.ComputeNormals();
            if (optWeldJoin.CurrentValue)
            {
              // The duplicate keeps the bridge faces first, so indices from 0 to the bridge face
              // count minus one still name the bridge faces after the source meshes are appended.
              var flatMesh = bridgeMesh.DuplicateMesh();
              // Add all source meshes, and then weld
              foreach (var objId in edgeBridger.ObjectIds)
              {
                var meshObj = doc.Objects.FindId(objId) as MeshObject;
                if (null != meshObj)
                {
                  if (null != meshObj.MeshGeometry)
                    flatMesh.Append(meshObj.MeshGeometry);
                  // Each source mesh object is deleted once its geometry is appended, so the
                  // joined mesh takes their place.
                  doc.Objects.Delete(objId, true);
                }
              }

              // Face normals are cleared when the append leaves their count out of step with the
              // face count.
              if (flatMesh.FaceNormals.Count != flatMesh.Faces.Count)
                flatMesh.FaceNormals.Clear();
              // Orientation and welding are both given the bridge face range.
              MeshFaceAutoOrient.Orient(flatMesh, Utilities.ListFromRange(0, bridgeMesh.Faces.Count - 1));
              MeshWelder meshWelder = new MeshWelder(flatMesh, Utilities.ListFromRange(0, bridgeMesh.Faces.Count - 1), weldAngleRad);
              meshWelder.Execute();
              if (Guid.Empty == doc.Objects.AddMesh(flatMesh))
                RhinoApp.WriteLine("Bridged mesh could not be added to document");
            }
            else
            {
              // Without joining, only the bridge is welded and added as a new object, and the
              // source meshes are left untouched.
              MeshWelder meshWelder = new MeshWelder(bridgeMesh, Utilities.ListFromRange(0, bridgeMesh.Faces.Count - 1), weldAngleRad);
              meshWelder.Execute();
              if (Guid.Empty == doc.Objects.AddMesh(bridgeMesh))
                RhinoApp.WriteLine("Bridged mesh could not be added to document");
            }
          }
        }
      }

      ModelAidSettings.Osnap = osnapOld;
      ModelAidSettings.OsnapModes = osnapModesOld;
      return Result.Success;
   }
  }
}
