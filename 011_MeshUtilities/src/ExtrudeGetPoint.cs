/*
 * Point getter that previews a mesh extrusion. It builds one MeshExtruder per selected object once
 * and keeps all of them sharing the current translation Transform and UVN flag. Mouse moves and
 * Direction changes recompute the translation from StartPoint, the cursor and the direction, and
 * each redraw draws the extruders' preview lines. After input ends, ExtrudedMeshes applies a typed
 * distance if one was entered and collects each extruder's result keyed by source object id.
 * ExtrudeCommandSettings keeps the chosen direction and basis for later runs.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Geometry;
using Rhino.DocObjects;
using Rhino.Display;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;

namespace MeshUtilities
{
  internal class ExtrudeGetPoint : GetPoint
  {
    private MeshSubObjectSelection _meshSubObjectSelection;
    /// <summary>
    /// Extruders are keyed by source object id, and each one shares the current Transform and UVN
    /// setting.
    /// </summary>
    private Dictionary<Guid, MeshExtruder> _extruders;

    private Transform _transform;
    private bool _uvnMode;
    private ExtrudeDirection _direction;

    public ExtrudeGetPoint(RhinoDoc document, MeshSubObjectSelection meshSubObjectSelection, ExtrudeDirection direction, bool uvnMode)
    {
      _meshSubObjectSelection = meshSubObjectSelection;

      // UvnMode and Direction are set before the extruders exist, so their setters only store the
      // values here.
      UvnMode = uvnMode;
      Direction = direction;
      Document = document;
      // With both points unset, the first ComputeTransform call yields a zero translation.
      StartPoint = Point3d.Unset;
      CurrentPoint = Point3d.Unset;
      Transform = ComputeTransform();

      // Create MeshExtruders. This is a heavy computing operation, so we don't want to do this every
      // time the user moves the mouse.
      _extruders = new Dictionary<Guid, MeshExtruder>();
      foreach (var meshSelection in _meshSubObjectSelection.ObjectComponenIndices)
      {
        var objId = meshSelection.Key;
        var indices = meshSelection.Value;
        var obj = Document.Objects.FindId(objId) as MeshObject;
        if (null == obj)
          throw new ArgumentException("Invalid objects passed to ExtrudeGetPoint");

        MeshExtruder extruder = new MeshExtruder(obj.MeshGeometry, indices);
        extruder.Transform = Transform;
        extruder.UVN = UvnMode;
        _extruders[objId] = extruder;
      }
    }

    /// <summary>
    /// The value double.MinValue means no distance was typed. A typed amount moves along the chosen
    /// axis, with Free using Z. Otherwise, with both points valid, Free moves by the full cursor
    /// offset and the axis modes move by that offset's length along their axis: start (0,0,0) and
    /// cursor (3,4,0) give (3,4,0) for Free and (5,0,0) for X. With no start point, the move is
    /// zero.
    /// </summary>
    private Transform ComputeTransform(double amountInput = double.MinValue)
    {
      Vector3d translationDirection = Vector3d.Zero;
      double translationAmount = 0;

      if (amountInput != double.MinValue) // Input is valid
      {
        switch (Direction)
        {
          case ExtrudeDirection.Free:
            translationDirection = Vector3d.ZAxis;
            break;
          case ExtrudeDirection.X:
            translationDirection = Vector3d.XAxis;
            break;
          case ExtrudeDirection.Y:
            translationDirection = Vector3d.YAxis;
            break;
          case ExtrudeDirection.Z:
            translationDirection = Vector3d.ZAxis;
            break;
        }
        translationAmount = amountInput;
      }
      else if (StartPoint.IsValid)  // Input is invalid (amountInput == DoubleMin)
      {
        if (CurrentPoint.IsValid)
        {
          switch (Direction)
          {
            case ExtrudeDirection.Free:
              translationDirection = CurrentPoint - StartPoint;
              translationAmount = 1;
              break;
            case ExtrudeDirection.X:
              translationDirection = Vector3d.XAxis;
              translationAmount = (CurrentPoint - StartPoint).Length;
              break;
            case ExtrudeDirection.Y:
              translationDirection = Vector3d.YAxis;
              translationAmount = (CurrentPoint - StartPoint).Length;
              break;
            case ExtrudeDirection.Z:
              translationDirection = Vector3d.ZAxis;
              translationAmount = (CurrentPoint - StartPoint).Length;
              break;
          }
        }
      }

      return Transform.Translation(translationAmount * translationDirection);
    }

    /// <summary>
    /// Gets or sets the point at which the user started the extrusion.
    /// </summary>
    public Point3d StartPoint { get; set; }

    /// <summary>
    /// Gets or sets the point at which the user currently is.
    /// </summary>
    private Point3d CurrentPoint { get; set; }

    protected override void OnMouseMove(GetPointMouseEventArgs e)
    {
      // The transform is updated before the base call so the next redraw previews the new
      // position.
      CurrentPoint = e.Point;
      Transform = ComputeTransform();
      base.OnMouseMove(e);
    }

    protected override void OnDynamicDraw(GetPointDrawEventArgs e)
    {
      Debug.Assert(_extruders != null);
      Debug.Assert(Document != null);

      if (StartPoint != Point3d.Unset)
        e.Display.DrawPoint(StartPoint, Color.White);

      if (CurrentPoint != Point3d.Unset)
        e.Display.DrawPoint(CurrentPoint, Color.White);

      if (_extruders != null)
      {
        foreach (MeshExtruder extruder in _extruders.Values)
        {
          var lines = extruder.PreviewLines;
          var color = Color.Black;
          e.Display.DrawLines(lines, color);
        }
      }
    }

    public Transform Transform
    {
      get { return _transform; }
      set
      {
        // A changed transform is pushed to every extruder, and an unchanged one skips the update.
        if (_transform != value)
        {
          if (_extruders != null)
            foreach (var extruder in _extruders)
              extruder.Value.Transform = value;

          _transform = value;
        }
      }
    }

    public bool UvnMode
    {
      get { return _uvnMode; }
      set
      {
        if (_uvnMode != value)
        {
          if (_extruders != null)
            foreach (var extruder in _extruders)
              extruder.Value.UVN = value;

          _uvnMode = value;
        }
      }
    }

    public ExtrudeDirection Direction
    {
      get { return _direction; }
      set
      {
        if (_direction != value)
        {
          _direction = value;
          // A new direction recomputes the transform from the current points.
          Transform = ComputeTransform();
        }
      }
    }

    public RhinoDoc Document { get; private set; }

    /// <summary>
    /// Returns the extruded meshes keyed by the id of their source object.
    /// </summary>
    /// <returns></returns>
    public Dictionary<Guid, Mesh> ExtrudedMeshes()
    {
      // A typed distance replaces the mouse-driven transform before the meshes are built.
      if (Result() == GetResult.Number) // User typed distance
      {
        Transform = ComputeTransform(Number());
      }

      var result = new Dictionary<Guid, Mesh>();
      foreach (var pair in _extruders)
      {
        var me = pair.Value;
        me.ExtrudedMesh(out Mesh extrudedMesh);
        result.Add(pair.Key, extrudedMesh);
      }

      return result;
    }
  }

  /// <summary>
  /// Singleton class to store command state
  /// </summary>
  internal class ExtrudeCommandSettings
  {
    /// <summary>
    /// The instance is created lazily and, being static, keeps direction and basis for later runs
    /// in the same session.
    /// </summary>
    private static ExtrudeCommandSettings _instance;
    private bool _uvnMode;
    private ExtrudeDirection _direction;

    private ExtrudeCommandSettings()
    {
    }

    /// <summary>
    /// Singleton access
    /// </summary>
    public static ExtrudeCommandSettings Instance
    {
      get
      {
        if (_instance == null)
          _instance = new ExtrudeCommandSettings();
        return _instance;
      }
    }

    /// <summary>
    /// Gets and sets the UVN mode setting.
    /// </summary>
    public bool UvnMode
    {
      get { return _uvnMode; }
      set { _uvnMode = value; }
    }

    /// <summary>
    /// Gets and sets the default extrusion direction.
    /// </summary>
    public ExtrudeDirection Direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
  }
}
