/*
 * Groups picked mesh sub-objects by object, and runs a Thicken command that offsets whole meshes
 * by a distance the user picks. MeshSubObjectSelection filters and range-checks each pick, then
 * keys the component indices by object id. It can flatten them into one index list or expand ngons
 * into faces. ThickenCommand gets the meshes and a reference point, then runs ThickenGetPoint,
 * which holds one Thickener per object. ThickenGetPoint pushes every Amount or Direction change to
 * its Thickeners, so dynamic draw can show the offset live. ThickenCommandSettings keeps the Basis
 * toggle in one lazily created instance, and TwoEdgeCurve evaluates a blended point along two
 * edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.Geometry;

namespace MeshUtilities
{
  class MeshSubObjectSelection
  {
    /// <summary>
    /// Mainly pre-preprocessing looks at the raw array of object refs provided to the command and builds a dictionary
    /// contaning all selected objects with each objects the respective selected subobjects
    /// </summary>
    /// <param name="objRefs"></param>
    /// <param name="typeFilter"></param>
    public MeshSubObjectSelection(IEnumerable<ObjRef> objRefs, ComponentIndexType typeFilter)
      : this(objRefs, new[] { typeFilter }) { }

    /// <summary>
    /// A pick is skipped when its id is empty, it has no mesh, its component type is not in the
    /// filter, or its index is outside the matching collection of the current mesh. Repeated picks
    /// of the same component are added again, so lists can hold duplicates.
    /// </summary>
    public MeshSubObjectSelection(IEnumerable<ObjRef> objRefs, IEnumerable<ComponentIndexType> typeFilter)
    {
      ObjectComponenIndices = new Dictionary<Guid, List<ComponentIndex>>();
      foreach (var objRef in objRefs)
      {
        if (Guid.Empty == objRef.ObjectId)
          continue;
        var mesh = objRef.Mesh();
        if (null == mesh)
          continue;
        // This filter test comes before the type checks below, so only a filter that allows a
        // non-mesh type can reach the NotImplementedException.
        if (!typeFilter.Contains(objRef.GeometryComponentIndex.ComponentIndexType))
          continue;
        bool validIndex = false;
        if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyEdge)
        {
          if (0 <= objRef.GeometryComponentIndex.Index
            && objRef.GeometryComponentIndex.Index < mesh.TopologyEdges.Count)
            validIndex = true;
        }
        else if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshFace)
        {
          if (0 <= objRef.GeometryComponentIndex.Index
            && objRef.GeometryComponentIndex.Index < mesh.Faces.Count)
            validIndex = true;
        }
        else if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshNgon)
        {
          if (0 <= objRef.GeometryComponentIndex.Index
            && objRef.GeometryComponentIndex.Index < mesh.Ngons.Count)
            validIndex = true;
        }
        else if (objRef.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyVertex)
        {
          if (0 <= objRef.GeometryComponentIndex.Index
            && objRef.GeometryComponentIndex.Index < mesh.TopologyVertices.Count)
            validIndex = true;
        }
        else
          throw new NotImplementedException("This type is not supported by MeshSubObjectSelection");
        if (validIndex)
        {
          List<ComponentIndex> indexList;
          // Each object's list is created on its first valid pick, so an object never has an empty
          // list.
          if (!ObjectComponenIndices.TryGetValue(objRef.ObjectId, out indexList))
          {
            indexList = new List<ComponentIndex>();
            ObjectComponenIndices[objRef.ObjectId] = indexList;
          }
          indexList.Add(objRef.GeometryComponentIndex);
        }
      } // end foreach object ref in objrefs

    }

    /// <summary>
    /// Count of all the subobjects the selection contains
    /// </summary>
    public int SubObjectCount
    {
      // Sums the list lengths over all objects, so duplicate picks are counted each time.
      get
      {
        var rc = 0;
        foreach (var objMeshSubobjects in ObjectComponenIndices)
          rc += objMeshSubobjects.Value.Count;
        return rc;
      }
    }

    /// <summary>
    /// Keys are object ids and values are component indices in pick order; ConvertNgonsToFaces
    /// replaces the whole dictionary.
    /// </summary>
    public Dictionary<Guid, List<ComponentIndex>> ObjectComponenIndices { get; private set; }

    /// <summary>
    /// Converts all mesh topology edge component indices to a common index list
    /// DOES NOT work if the selection contains mesh from multiple objects
    /// </summary>
    /// <param name="id"></param>
    /// <param name="indices"></param>
    /// <returns></returns>
    public bool ToIndexList(out Guid id, out ComponentIndexType type, out List<int> indices)
    {
      // Succeeds only when the whole selection belongs to one object and one component type. The
      // indices come back without duplicates, in first-seen order. For example, edges 4, 7, 4 on
      // one object give [4, 7] and true. On any failure all three outputs are reset to Empty,
      // InvalidType and null.
      id = Guid.Empty;
      type = ComponentIndexType.InvalidType;
      indices = null;
      foreach (var objComponents in ObjectComponenIndices)
      {
        // Empty means no object has been seen yet, so the first key is adopted and any later,
        // different key fails.
        if (Guid.Empty == id)
          id = objComponents.Key;
        if (id != objComponents.Key)
        {
          id = Guid.Empty;
          type = ComponentIndexType.InvalidType;
          indices = null;
          return false;
        }
        foreach (var component in objComponents.Value)
        {
          // InvalidType works as an unset marker, so the first component fixes the type that all
          // others must match.
          if (ComponentIndexType.InvalidType == type)
            type = component.ComponentIndexType;
          if (type != component.ComponentIndexType)
          {
            id = Guid.Empty;
            type = ComponentIndexType.InvalidType;
            indices = null;
            return false;
          }
          if (null == indices)
            indices = new List<int>();
          if (!indices.Contains(component.Index))
            indices.Add(component.Index);
        }
      }
      // Indices stay null only when no component was seen, so an empty selection returns false.
      return null != indices;
    }

    /// <summary>
    /// Rebuilds the dictionary from the current document. Objects that are no longer found as a
    /// MeshObject, or that have no mesh, drop out of the selection. Each ngon entry is replaced by
    /// MeshFace entries for its faces, and other entries pass through unchanged.
    /// </summary>
    public void ConvertNgonsToFaces(RhinoDoc doc)
    {
      var newObjectComponentIndices = new Dictionary<Guid, List<ComponentIndex>>();
      foreach (var objComponents in ObjectComponenIndices)
      {
        var meshObject = doc.Objects.FindId(objComponents.Key) as MeshObject;
        if (null != meshObject)
        {
          Mesh mesh = meshObject.MeshGeometry;
          if (null != mesh)
          {
            var anyNgons = false;
            var newComponentIndices = new List<ComponentIndex>();
            foreach (var component in objComponents.Value)
            {
              if (component.ComponentIndexType == ComponentIndexType.MeshNgon)
              {
                // FaceIndexList returns unsigned indices, hence the cast to int when building the
                // MeshFace entries.
                var faceIndices = mesh.Ngons[component.Index].FaceIndexList();
                foreach (var face in faceIndices)
                  newComponentIndices.Add(new ComponentIndex(ComponentIndexType.MeshFace, (int)face));
                anyNgons = true;
              }
              else
                newComponentIndices.Add(component);
            }
            // Objects without ngons keep their original list instance instead of a copy.
            if (anyNgons)
              newObjectComponentIndices.Add(objComponents.Key, newComponentIndices);
            else
              newObjectComponentIndices.Add(objComponents.Key, objComponents.Value);
          }
        }
      } // outer foreach
      ObjectComponenIndices = newObjectComponentIndices;
    }
  }

  /// <summary>
  /// Point getter that turns cursor movement along a fixed line into a thicken amount and previews
  /// the result. Every ObjRef passed in must be a MeshObject, or the constructor throws.
  /// </summary>
  class ThickenGetPoint : Rhino.Input.Custom.GetPoint
  {
    readonly List<ObjRef> _objectSelection;
    readonly Dictionary<Guid, Thickener> _thickeners;

    double _amount;
    Vector3d _direction;
    Point3d _fixedReferencePoint = Point3d.Unset;

    public ThickenGetPoint(RhinoDoc document, List<ObjRef> objects, Point3d referencePoint,
      double amount, Vector3d direction)
    {
      _objectSelection = objects;
      // At this point _thickeners is still null, so the Amount and Direction setters only store
      // values; each Thickener gets them copied explicitly below.
      Amount = amount;
      Direction = direction;
      Document = document;
      // This must be set before the Constrain call, since ReferencePoint returns it whenever it is
      // valid.
      _fixedReferencePoint = referencePoint;
      CurrentPoint = referencePoint;
      _thickeners = new Dictionary<Guid, Thickener>();

      foreach (var objref in _objectSelection)
      {
        var meshobject = objref.Object() as MeshObject;
        if (null == meshobject)
          throw new ArgumentException("Invalid objects passed to ThickenGetPoint");
        var thickener = new Thickener(meshobject.MeshGeometry);
        thickener.Amount = Amount;
        thickener.Direction = Direction;
        _thickeners[objref.ObjectId] = thickener;
      }
      // The cursor is held to a 2000-unit line through the reference point along the combined auto
      // direction. This line is computed once here, so later Direction changes do not move it.
      Constrain(new Line(ReferencePoint - 1000.0 * ConstrainVector, ReferencePoint + 1000.0 * ConstrainVector));
    }

    /// <summary>
    /// Used when setting the normal to auto because we don't have a way to define a constraint from normal direction
    /// for thicken
    /// </summary>
    Point3d ReferencePoint
    {
      // Returns the fixed point when valid. Otherwise it returns the center of the union of all
      // mesh bounding boxes, or the origin if there is no selection.
      get
      {
        if (_fixedReferencePoint.IsValid)
          return _fixedReferencePoint;
        var rc = Point3d.Origin;
        if (null != _objectSelection)
        {
          var bbox = new BoundingBox();
          foreach (var objref in _objectSelection)
          {
            var mesh = objref.Mesh();
            if (null == mesh)
              continue;
            if (!bbox.IsValid)
              bbox = mesh.GetBoundingBox(false);
            else
              bbox.Union(mesh.GetBoundingBox(false));
          }
          rc = bbox.Center;
        }
        return rc;
      }
    }

    Vector3d ConstrainVector
    {
      // Adds up each Thickener's AutoDirection and unitizes the sum. It falls back to Z when there
      // are no thickeners, or when the directions cancel, such as two meshes facing opposite ways.
      get
      {
        var rc = Vector3d.ZAxis;
        if (null != _thickeners)
        {
          rc = Vector3d.Zero;
          foreach (var thickener in _thickeners)
            rc += thickener.Value.AutoDirection;
          if (!rc.Unitize())
            rc = Vector3d.ZAxis;
        }
        return rc;
      }
    }

    /// <summary>
    /// This is used to store the mouse location for constrained dynamic draw purposes
    /// </summary>
    Point3d CurrentPoint { get; set; }

    protected override void OnMouseMove(Rhino.Input.Custom.GetPointMouseEventArgs e)
    {
      CurrentPoint = e.Point;
      // Amount is the signed projection of the cursor offset onto the constraint direction. For
      // example, reference (0,0,0), direction Z and cursor (3,1,2) give 2.
      Amount = (CurrentPoint - ReferencePoint) * ConstrainVector;
      base.OnMouseMove(e);
    }

    /// <summary>
    /// Calling Result makes each Thickener run its offset lazily, so the first redraw after an
    /// Amount change does the actual mesh offset.
    /// </summary>
    protected override void OnDynamicDraw(Rhino.Input.Custom.GetPointDrawEventArgs e)
    {
      if (ReferencePoint != Point3d.Unset)
        e.Display.DrawPoint(ReferencePoint, System.Drawing.Color.White);
      if (CurrentPoint != Point3d.Unset)
        e.Display.DrawPoint(CurrentPoint, System.Drawing.Color.White);
      if (null != _thickeners)
      {
        foreach (var thickener in _thickeners.Values)
        {
          Mesh mesh;
          thickener.Result(out mesh);
          if (null != mesh)
            e.Display.DrawMeshWires(mesh, System.Drawing.Color.Black);
        }
      }
    }

    public double Amount
    {
      get { return _amount; }
      set
      {
        // Changes are forwarded only when the value differs, so repeated equal values keep each
        // Thickener's cached result.
        if (_amount != value)
        {
          if (null != _thickeners)
          {
            foreach (var thickener in _thickeners)
              thickener.Value.Amount = value;
          }
          _amount = value;
        }
      }
    }

    public Vector3d Direction
    {
      get { return _direction; }
      set
      {
        // As with Amount, only a real change is forwarded, because each forward discards the
        // cached offsets.
        if (_direction != value)
        {
          if (null != _thickeners)
          {
            foreach (var thickener in _thickeners)
              thickener.Value.Direction = value;
          }
          _direction = value;
        }
      }
    }

    public RhinoDoc Document { get; private set; }

    /// <summary>
    /// Call this after Get has finished. It reapplies the typed number or the picked point as
    /// Amount, because the last mouse move may not match the final input. A value in the result can
    /// be null when an offset failed.
    /// </summary>
    public Dictionary<Guid, Mesh> ThickenedMeshes()
    {
      if (Result() == Rhino.Input.GetResult.Number)
        Amount = Number();
      else if (Result() == Rhino.Input.GetResult.Point)
        Amount = (Point() - ReferencePoint) * ConstrainVector;
      var rc = new Dictionary<Guid, Mesh>();
      foreach (var pair in _thickeners)
      {
        Mesh mesh;
        pair.Value.Result(out mesh);
        rc.Add(pair.Key, mesh);
      }
      return rc;
    }


  }

  class ThickenCommandSettings
  {
    /// <summary>
    /// Created on first access and then shared, so the FixedDirection toggle lasts for the rest of
    /// the session.
    /// </summary>
    static ThickenCommandSettings _instance;
    bool _fixedDirection;
    ThickenCommandSettings() { }

    public static ThickenCommandSettings Instance
    {
      get {
        if (null == _instance)
          _instance = new ThickenCommandSettings();
        return _instance;
      }
    }

    public bool FixedDirection
    {
      get { return _fixedDirection;}
      set { _fixedDirection = value; }
    }
  }

  public class ThickenCommand : Command
  {
    /// <summary>
    /// Instance returns the most recently constructed command, or null before any has been
    /// constructed.
    /// </summary>
    static ThickenCommand _instance;
    public ThickenCommand()
    {
      _instance = this;
    }

    public static ThickenCommand Instance
    {
      get { return _instance; }
    }

    /// <summary>
    /// When true the command picks the amount and basis interactively; otherwise it offsets every
    /// mesh by 1.0 along its averaged normal.
    /// </summary>
    public static bool FullVersion = true;

    public override string EnglishName
    {
      get { return MeshUtilitiesPlugIn.CommandNamePrefix + "Thicken"; }
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      if (!ELBETOLicenseCheck.CheckLicense())
        return Result.Cancel;

      List<ObjRef> objRefs = null;
      using (var go = new Rhino.Input.Custom.GetObject())
      {
        go.GeometryFilter = ObjectType.Mesh;
        // GetMultiple(1, 0) requires at least one mesh and sets no upper limit.
        if (Rhino.Input.GetResult.Object == go.GetMultiple(1, 0))
          objRefs = new List<ObjRef>(go.Objects());
        else
          return Result.Cancel;
      }
      if (null == objRefs || 0 == objRefs.Count)
        return Result.Cancel;

      if (FullVersion)
      {
        Point3d referencePoint = Point3d.Unset;
        using (var gp = new Rhino.Input.Custom.GetPoint())
        {
          gp.SetCommandPrompt("Pick reference point");
          if (Rhino.Input.GetResult.Point == gp.Get())
            referencePoint = gp.Point();
          else
            return Result.Cancel;
        }

        Dictionary<Guid, Mesh> thickenedMeshResults = new Dictionary<Guid, Mesh>();
        // CurrentValue true shows "Normal" and maps to Direction Zero, which offsets along the
        // averaged normal. False shows "VertexNormal" and maps to Unset, which offsets along each
        // vertex's own normal.
        var thickenBasis = new Rhino.Input.Custom.OptionToggle(
          ThickenCommandSettings.Instance.FixedDirection, "VertexNormal", "Normal");
        using (var getThicken = new ThickenGetPoint(doc, objRefs, referencePoint, 0.0,
          thickenBasis.CurrentValue ? Vector3d.Zero : Vector3d.Unset))
        {
          getThicken.SetCommandPrompt("Thicken amount. Select point");
          getThicken.AddOptionToggle("Basis", ref thickenBasis);
          getThicken.AcceptNumber(true, false);
          Rhino.Input.GetResult rc = Rhino.Input.GetResult.Option;
          // Clicking the option makes Get return Option, so the loop reapplies Direction from the
          // toggle and asks again. The setting is saved after every round.
          while (rc == Rhino.Input.GetResult.Option)
          {
            getThicken.Direction = thickenBasis.CurrentValue ? Vector3d.Zero : Vector3d.Unset;
            rc = getThicken.Get();
            ThickenCommandSettings.Instance.FixedDirection = thickenBasis.CurrentValue;
          }
          // Number and Point both go through ThickenedMeshes, which reads Result() to pick the
          // right source for Amount.
          if (rc == Rhino.Input.GetResult.Number)
            thickenedMeshResults = getThicken.ThickenedMeshes();
          else if (rc == Rhino.Input.GetResult.Point)
            thickenedMeshResults = getThicken.ThickenedMeshes();
          else if (rc == Rhino.Input.GetResult.Cancel)
            return Result.Cancel;
          else
            return Result.Failure;
        }
        // Starts with refs that have no result entry, for example when two refs share one object
        // id and collapse into a single Thickener.
        int failCount = objRefs.Count - thickenedMeshResults.Count;
        foreach (var objAndMesh in thickenedMeshResults)
        {
          string reason;
          if (null == objAndMesh.Value || !objAndMesh.Value.IsValidWithLog(out reason))
          {
            failCount++;
            continue;
          }
          // Replace swaps the geometry of the existing object, keeping its id.
          if (!doc.Objects.Replace(objAndMesh.Key, objAndMesh.Value))
            failCount++;
        }
        if (0 < failCount)
          RhinoApp.WriteLine("Failed thicken on {0} object(s)", failCount);
      }
      else
      {
        // Refs that are not MeshObjects are skipped here without being counted as failures.
        int failCount = 0;
        foreach (var objRef in objRefs)
        {
          Guid id = objRef.ObjectId;
          var meshObject = objRef.Object() as MeshObject;
          if (null != meshObject)
          {
            var thickener = new Thickener(meshObject.MeshGeometry);
            thickener.Amount = 1.0;
            thickener.Direction = Vector3d.Zero;
            Mesh mesh;
            thickener.Result(out mesh);
            if (null != mesh)
            {
              string reason;
              if (!mesh.IsValidWithLog(out reason))
              {
                failCount++;
                continue;
              }
              if (!doc.Objects.Replace(id, mesh))
                failCount++;
            }
            else
            {
              failCount++;
            }
          }
        }
        if (0 < failCount)
          RhinoApp.WriteLine("Failed thicken on {0} object(s)", failCount);
      }

      // Success is returned even when some objects fail; failures are only reported on the command
      // line.
      return Result.Success;
    }
  }

  /// <summary>
  /// Wraps a source mesh and caches its offset. _processed being true means _thickenedMesh belongs
  /// to the current Amount and Direction.
  /// </summary>
  class Thickener
  {
    Mesh _sourceMesh;
    double _amount;
    Vector3d _direction;
    bool _processed;
    Mesh _thickenedMesh;

    #region constructors
    public Thickener(Mesh mesh)
    {
      if (null == mesh)
        throw new ArgumentNullException("Null mesh passed to Thickener");
      _sourceMesh = mesh;
      // These differ from the field defaults, so both setters run; the explicit UnProcess call
      // clears the cache regardless.
      Amount = 1.0;
      Direction = Vector3d.Unset; 
      UnProcess();
    }
    #endregion

    #region public interface

    public double Amount
    {
      get { return _amount; }
      set
      {
        if (_amount != value)
        {
          _amount = value;
          UnProcess();
        }
      }
    }

    public Vector3d Direction
    {
      get { return _direction; }
      set
      {
        if (_direction != value)
        {
          _direction = value;
          UnProcess();
        }
      }
    }

    Vector3d _autoDirection = Vector3d.Unset;
    /// <summary>
    /// Returns an explicit valid, nonzero Direction. Otherwise it returns the unitized sum of the
    /// source vertex normals, computed once and cached. A mesh with no normals, or with normals
    /// that cancel out, gets Z.
    /// </summary>
    public Vector3d AutoDirection
    {
      get
      {
        if (_direction.IsValid && !_direction.IsZero)
          return _direction;
        if (!_autoDirection.IsValid)
        {
          _autoDirection = Vector3d.Zero;
          foreach (var v in _sourceMesh.Normals)
          {
            var n = new Vector3d(v);
            _autoDirection += n;
          }
          if (!_autoDirection.Unitize())
            _autoDirection = Vector3d.ZAxis;
        }
        return _autoDirection;
      }
    }

    private void UnProcess()
    {
      _thickenedMesh = null;
      _processed = false;
    }

    /// <summary>
    /// An Unset Direction offsets along each vertex normal; a nonzero one offsets along that
    /// vector; Zero uses AutoDirection. Distance and direction are both negated, and solidify is
    /// true. _processed is set even when Offset returns null, so a failed offset is not retried
    /// until an input changes.
    /// </summary>
    public void Process()
    {
      if (_processed)
        return;
      if (!Direction.IsValid)
      {
        _thickenedMesh = _sourceMesh.Offset(-Amount, true);
      }
      else
      {
        if (!Direction.IsZero)
          _thickenedMesh = _sourceMesh.Offset(-Amount, true, -Direction);
        else
          _thickenedMesh = _sourceMesh.Offset(-Amount, true, -AutoDirection);
      }
      _processed = true;
    }

    /// <summary>
    /// Processes only if needed and hands back the cached mesh reference, so repeated calls return
    /// the same instance.
    /// </summary>
    public void Result(out Mesh meshOut)
    {
      Process();
      meshOut = _thickenedMesh;
    }
    #endregion
  }

  /// <summary>
  /// Holds two edges of one mesh: _tviM comes from CommonTopVertexIndex on both edges, and the end
  /// vertices from OtherTopVertexIndex relative to it. Evaluation runs along the path _vi0, _viM,
  /// _vi1.
  /// </summary>
  class TwoEdgeCurve
  {
    Mesh _mesh;
    int _ei0, _ei1;
    int _tvi0, _tviM, _tvi1;
    Point3d _vi0, _viM, _vi1;
    bool _proportional;

    public TwoEdgeCurve(Mesh mesh, int ei0, int ei1, bool proportional)
    {
      _mesh = mesh;
      _ei0 = ei0;
      _ei1 = ei1;
      _proportional = proportional;
      _tviM = Utilities.CommonTopVertexIndex(_mesh, _ei0, _ei1);
      _tvi0 = Utilities.OtherTopVertexIndex(_mesh, _ei0, _tviM);
      _tvi1 = Utilities.OtherTopVertexIndex(_mesh, _ei1, _tviM);
      _vi0 = Utilities.TopVertexPoint(_mesh, _tvi0);
      _viM = Utilities.TopVertexPoint(_mesh, _tviM);
      _vi1 = Utilities.TopVertexPoint(_mesh, _tvi1);
    }

    /// <summary>
    /// t maps the parameter onto the path, with 0.5 at the middle vertex. In proportional mode the
    /// parameter is a fraction: -1 gives 0 and 0.5 gives 0.75. Otherwise it is a distance scaled by
    /// the length of the edge on its side: a length of 4 and a parameter of 2 give 0.75. A zero
    /// length keeps 0.5, and t is clamped to [0, 1].
    /// </summary>
    public Point3d Evaluate(double parameter, double smoothness)
    {
      double t = 0.5;
      if (_proportional)
        t = 0.5*(1.0 + (parameter));
      else
      {
        double length = _viM.DistanceTo(((0.0 >= parameter) ? _vi0 : _vi1));
        if (0.0 < length)
          t = 0.5 * (1.0 + (parameter / length));
      }
      if (1.0 < t)
        t = 1.0;
      if (0.0 > t)
        t = 0.0;
      // A three-point PolylineCurve has one parameter unit per segment, so 2t runs over [0, 2]; t
      // = 0.75 lands halfway along the second segment.
      var polyCurve = new PolylineCurve(new[] { _vi0, _viM, _vi1 });
      var midpoint = polyCurve.PointAt(2.0 * t);
      // The polyline point is projected onto a Bezier built from the same three points, which
      // gives the smooth counterpart.
      var bezier = BezierCurve.CreateLoftedBezier(new List<Point3d>() { _vi0, _viM, _vi1 }).ToNurbsCurve();
      double smoothParam;
      if (!bezier.ClosestPoint(midpoint, out smoothParam))
        throw new InvalidOperationException("Something wrong with the smooth 2 edge curve");
      var smoothMid = bezier.PointAt(smoothParam);
      // Smoothness 0 returns the polyline point and 1 returns the Bezier point; 0.25 mixes 25%
      // Bezier with 75% polyline. The value is not clamped.
      return (smoothness) * smoothMid + (1.0 - smoothness) * midpoint;
    }
  }
}
