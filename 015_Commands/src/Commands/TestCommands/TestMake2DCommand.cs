/*
 * Turns the objects the user picks into flat 2D curves as seen from the view they were picked in.
 * It copies that view's viewport and, for a perspective view, fixes a bad target distance. It then
 * feeds each object's geometry into a HiddenLineDrawing built at the model tolerance, computes and
 * flattens the result, and adds the silhouette curves back to the document. Each curve goes on the
 * layer of the object it came from.
 */
using System;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;

namespace Commands.Commands.TestCommands
{
    [CommandStyle(Style.Hidden)]
    public class TestMake2DCommand : Command
    {
        public override string EnglishName
        {
            get {return "TestMake2d";}
        }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            GetObject go = new GetObject();
            go.SetCommandPrompt("Select objects to draw");
            go.GeometryFilter = ObjectType.Point | ObjectType.PointSet | ObjectType.Curve | ObjectType.Surface | ObjectType.Mesh | ObjectType.Annotation | ObjectType.InstanceReference | ObjectType.PolysrfFilter;
            go.GroupSelect = true;
            // At least one object is required, and the upper bound of zero lets the user pick any
            // number.
            go.GetMultiple(1, 0);
            if(go.CommandResult() != Result.Success)
            {
                return go.CommandResult();
            }
            var active_view = go.View();
            if (null == active_view) 
            {
                return Rhino.Commands.Result.Failure;
            }
            // The command works on a copy of the viewport, so changing the frustum below does not
            // change the view on screen.
            var vp = new ViewportInfo(active_view.ActiveViewport);
            if (vp.IsPerspectiveProjection)
            {
                var target_distance = vp.TargetDistance(false);
                var distance_to_near_plane = vp.FrustumNear;
                var distance_to_far_plane = vp.FrustumFar;
                // A target that is not a valid number, or that sits in front of the near plane, is
                // moved to the midpoint of the frustum. For example, with near 1, far 100 and
                // target 0.5, the new target is 0.5 * (1 + 100) = 50.5.
                if (false==RhinoMath.IsValidDouble(target_distance) || target_distance<distance_to_near_plane)
                {
                    target_distance = 0.5*(distance_to_near_plane + distance_to_far_plane);
                    vp.SetFrustumNearFar(distance_to_near_plane, distance_to_far_plane, 0, 0, target_distance);
                }
            }

            // Use HiddenLineDrawing to remove hidden edges
            using (Rhino.Geometry.HiddenLineDrawing hld = new Rhino.Geometry.HiddenLineDrawing(doc.ModelAbsoluteTolerance))
            {
                hld.SetViewport(vp);

                foreach (var obj_ref in go.Objects())
                {
                    var rhino_object = obj_ref.Object();
                    if (null == rhino_object)
                    {
                        // One missing object or geometry stops the whole command with Failure
                        // before anything is computed or added.
                        return Rhino.Commands.Result.Failure;
                    }
                    var geometry = rhino_object.Geometry;
                    if (null == geometry)
                    {
                        return Rhino.Commands.Result.Failure;
                    }
                    // The object's layer index is passed as the last argument and is read back
                    // later through the source object's Extra. This is how each output curve gets
                    // its layer.
                    hld.AddObject(geometry, Rhino.Geometry.Transform.Identity, rhino_object.Id, (uint)rhino_object.Attributes.LayerIndex);
                }

                var rc = hld.Compute(false);
                int count = hld.ComputeCount;
                // Curves are only read when Compute reports success and at least one object was
                // computed; otherwise the command still returns Success with nothing added.
                if (rc && count > 0)
                {
                    hld.Flatten();
                    foreach (var line in hld.Curves)
                    {
                        // Null entries and curves whose silhouette type is None are skipped. Each
                        // kept curve is copied, and segments shorter than ZeroTolerance are
                        // removed from the copy before it is added.
                        if (null != line && null != line.FullCurve && line.FullCurve.SilhouetteType != Rhino.Geometry.SilhouetteType.None)
                        {
                            // Add the curve to the document with the correct attributes
                            var attributes = doc.CreateDefaultAttributes();
                            HiddenLineDrawingObject sourceObj = line.FullCurve.SourceObject;
                            if (null != sourceObj)
                            {
                                attributes.LayerIndex = (int)sourceObj.Extra;
                            }

                            var temp_line = ((Curve)line).DuplicateCurve();
                            temp_line.RemoveShortSegments(RhinoMath.ZeroTolerance);
                            doc.Objects.Add(temp_line, attributes);
                        }
                    }
                }
            }
            doc.Views.Redraw();
            return Rhino.Commands.Result.Success;
        }
    }
}
