/*
 * Toggles a transparent OneView mode. In this mode, a right-mouse drag can snap a viewport's
 * construction plane to whichever of six axis-aligned planes the camera faces almost head-on, and
 * an overlay labels each view with a plane name. RunCommand gathers options, keeps them in
 * properties and plugin settings, and attaches or detaches ExecuteOperations and
 * CustomOverlayDraw. Both handlers rely on FindBestCandidateCPlane. The index it returns also
 * selects entries from g_names, g_rect_colors and g_font_colors, so those arrays must keep the
 * same order and length as g_directions.
 */
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Runtime;
using Rhino.UI;
using Rhino.Display;
using Rhino.Input.Custom;
using System.Drawing;
using System;
using Rhino;
using Rhino.Input;

namespace Commands.Commands
{
    [CommandStyle(Style.Transparent)]
    public class IxvatecModeCommand : Command
    {

        /// <summary>
        /// Keys for persisting options between runs. Enabled has no key, so every run starts with
        /// it at Yes.
        /// </summary>
        private const string ONE_VIEW_ANGLE_OPTION = "ONE_VIEW_Angle";
        private const string ONE_VIEW_UPDATE_CPLANE = "ONE_VIEW_UpdateCPlane";
        private const string ONE_VIEW_RETURN_TO_TOP = "ONE_VIEW_ReturnCPlaneToTop";
        private const string ONE_VIEW_LABEL = "ONE_VIEW_ViewLabel";

        private const double ONE_DEGREE = Math.PI / 180;
        /// <summary>
        /// The normal of each plane is the cross product of its two axes: +Z, -Z, +X, -X, -Y and +Y
        /// in order.
        /// </summary>
        private static readonly Plane[] g_directions = new[]
        {
            new Plane(Point3d.Origin, Vector3d.XAxis , Vector3d.YAxis), //TOP
            new Plane(Point3d.Origin, Vector3d.XAxis , -Vector3d.YAxis), 
            new Plane(Point3d.Origin, Vector3d.YAxis , Vector3d.ZAxis), 
            new Plane(Point3d.Origin, -Vector3d.YAxis , Vector3d.ZAxis), 
            new Plane(Point3d.Origin, Vector3d.XAxis , Vector3d.ZAxis), 
            new Plane(Point3d.Origin, -Vector3d.XAxis , Vector3d.ZAxis), 
        };

        private static readonly System.Drawing.Color[] g_rect_colors = new[]
        {
            System.Drawing.Color.Blue, 
            System.Drawing.Color.LightBlue, 
            System.Drawing.Color.Pink, 
            System.Drawing.Color.DarkRed, 
            System.Drawing.Color.LightGreen,
            System.Drawing.Color.DarkGreen
        };

        private static readonly System.Drawing.Color[] g_font_colors = new[]
        {
            System.Drawing.Color.White,
            System.Drawing.Color.Black,
            System.Drawing.Color.Black,
            System.Drawing.Color.White,
            System.Drawing.Color.Black,
            System.Drawing.Color.White
        };

        private static readonly string[] g_names = new[]
        {
            "Top", 
            "Bottom", 
            "Right", 
            "Left", 
            "Front", 
            "Back"
        };

        public override string EnglishName
        {
            get { return "OneView"; }
        }

        private bool Active { get; set; }

        private double StickyAngle { get; set; }

        private bool IsUpdateCPlaneActive { get; set; }

        private bool ReturnToTopCPlane { get; set; }

        private bool AutoToggleParallelView {
            get
            {
                return false;
            }   
        }

        private double ParallelViewLensLength { get; set; }

        private bool DrawPredictiveLabels { get; set; }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            ParallelViewLensLength = 50;

            // Angle is limited to 1 through 45 degrees. Missing settings fall back to 10 degrees
            // and Yes.
            var angle = new OptionDouble(Settings.GetDouble(ONE_VIEW_ANGLE_OPTION, 10), 1, 45);
            var enabled = new OptionToggle(true, "No", "Yes");
            var updateCPlane = new OptionToggle(Settings.GetBool(ONE_VIEW_UPDATE_CPLANE, true), "No", "Yes");
            var returnCPlaneToTop = new OptionToggle(Settings.GetBool(ONE_VIEW_RETURN_TO_TOP, true), "No", "Yes");
            var displayViewLabel = new OptionToggle(Settings.GetBool(ONE_VIEW_LABEL, true), "No", "Yes");
      
            var go = new GetOption();
            go.AcceptNothing(true);

            GetResult res;
            // Each option click comes back here and rebuilds the list, so ReturnCPlaneToTop is
            // offered only while UpdateCPlane is Yes. Enter (Nothing) ends the loop; Cancel leaves
            // before any property or setting changes.
            do
            {
                go.ClearCommandOptions();
                go.SetCommandPrompt(string.Format("Set options for {0}", LocalName));
                go.AddOptionToggle("Enabled", ref enabled);
                go.AddOptionDouble("Angle", ref angle);
                go.AddOptionToggle("UpdateCPlane", ref updateCPlane);
                if (updateCPlane.CurrentValue)
                {
                    go.AddOptionToggle("ReturnCPlaneToTop", ref returnCPlaneToTop);
                }
                go.AddOptionToggle("ViewLabel", ref displayViewLabel);
                res = go.Get();
                if (res == GetResult.Cancel)
                {
                    return go.CommandResult();
                }
            } while (res != GetResult.Nothing);

            // The handlers read these properties long after this command returns. StickyAngle is
            // in radians, so the 10-degree default becomes about 0.1745.
            StickyAngle = ONE_DEGREE*angle.CurrentValue;
            IsUpdateCPlaneActive = updateCPlane.CurrentValue;
            DrawPredictiveLabels = displayViewLabel.CurrentValue;
            ReturnToTopCPlane = returnCPlaneToTop.CurrentValue;
            Active = enabled.CurrentValue;
          

            Settings.SetDouble(ONE_VIEW_ANGLE_OPTION, angle.CurrentValue);
            Settings.SetBool(ONE_VIEW_UPDATE_CPLANE, IsUpdateCPlaneActive);
            Settings.SetBool(ONE_VIEW_LABEL, DrawPredictiveLabels);
            Settings.SetBool(ONE_VIEW_RETURN_TO_TOP, ReturnToTopCPlane);


            angle.Dispose();
            enabled.Dispose();
            updateCPlane.Dispose();
            returnCPlaneToTop.Dispose();
            displayViewLabel.Dispose();

            if (Active)
            {

                MaximizePerspectiveView(doc);

                // Removing before adding keeps the handler from being attached twice when the
                // command is run again while already enabled.
                IxvatecModeMouseCallback.RightMouseDrag -= ExecuteOperations;
                IxvatecModeMouseCallback.RightMouseDrag += ExecuteOperations;

                // Turning ViewLabel off on a later run detaches an overlay attached earlier.
                if (DrawPredictiveLabels)
                {
                    DisplayPipeline.DrawForeground -= CustomOverlayDraw;
                    DisplayPipeline.DrawForeground += CustomOverlayDraw;
                }
                else
                {
                    DisplayPipeline.DrawForeground -= CustomOverlayDraw;
                }

                RhinoApp.WriteLine("{0} command is now enabled.", LocalName);
            }
            else
            {
                IxvatecModeMouseCallback.RightMouseDrag -= ExecuteOperations;
                DisplayPipeline.DrawForeground -= CustomOverlayDraw;
               
                RhinoApp.WriteLine("{0} command is now disabled.", LocalName);
            }
            doc.Views.Redraw();
            return Result.Success;
        }

        /// <summary>
        /// Maximizes the first docked perspective view that has a valid camera and frustum, unless
        /// a maximized view comes first. The scan stops at whichever of these appears first in
        /// doc.Views order.
        /// </summary>
        private void MaximizePerspectiveView(RhinoDoc doc)
        {
            var maximizedView = false;
            RhinoView perspective = null;
            foreach (var rhinoView in doc.Views)
            {
                // Stop looking, if the user has a maximized view
                if (rhinoView.Maximized)
                {
                    maximizedView = true;
                    break;
                }

                // look for a docked perspective view to maximize
                if (rhinoView.ActiveViewport.IsPerspectiveProjection)
                {
                    if ((rhinoView.Floating == false)
                        && (rhinoView.ActiveViewport.IsValidCamera && rhinoView.ActiveViewport.IsValidFrustum))
                    {
                        perspective = rhinoView;
                        break;
                    }
                }
            }

            // DO NOT toggle if the user has a maximized view
            if (maximizedView)
            {
                return;
            }

            // Found our perspective view
            if (perspective != null)
            {
                perspective.Maximized = true;
            }
        }

        /// <summary>
        /// Handles a right-drag. Within StickyAngle of a plane, with UpdateCPlane on, the
        /// viewport's construction plane becomes that plane. Outside that range, with
        /// ReturnCPlaneToTop also on, it is reset to Top. Exceptions are reported and not rethrown.
        /// </summary>
        private void ExecuteOperations(object sender, MouseCallbackEventArgs e)
        {
            try
            {
                RhinoViewport viewport = e.View.ActiveViewport;
                double difference;
                int planeI;
                if (FindBestCandidateCPlane(viewport, g_directions, out planeI, out difference))
                {
                  
                    if (IsUpdateCPlaneActive)
                    {
                        UpdateCPlane(viewport, g_directions[planeI]);
                    }
                }
                else
                {
                    // FindNearestPlane returns -1 only when the array is empty.
                    if (planeI == -1)
                    {
                        return;
                    }
                    

                    if (IsUpdateCPlaneActive 
                    && ReturnToTopCPlane)
                    {
                        UpdateCPlane(viewport, g_directions[0]);
                    }

                    if (AutoToggleParallelView && viewport.IsParallelProjection)
                    {
                        viewport.ChangeToPerspectiveProjection(true, ParallelViewLensLength);
                    }
                }
            }
            catch (Exception ex)
            {
                HostUtils.ExceptionReport(ex);
            }
        }

        /// <summary>
        /// Matches by exact equality of normals, so a normal off by rounding falls back to "User"
        /// on a white box with black text, and the method returns false.
        /// </summary>
        private bool GetConstructionPlaneNameAndColor(Plane plane, out string name, out Color color, out Color fontColor)
        {
            for (int i = 0; i < g_directions.Length; i++)
            {
                if (g_directions[i].ZAxis == plane.ZAxis)
                {
                    name = g_names[i];
                    color = g_rect_colors[i];
                    fontColor = g_font_colors[i];
                    return true;
                }
            }
            name = "User";
            color = Color.White;
            fontColor = Color.Black;
            return false;
        }


        /// <summary>
        /// Skips page views. The label names the plane the camera nearly faces, or otherwise the
        /// viewport's current construction plane.
        /// </summary>
        private void CustomOverlayDraw(object sender, DrawEventArgs drawEventArgs)
        {
            try
            {
                RhinoViewport viewPort = drawEventArgs.Viewport;
                if (viewPort.ParentView is RhinoPageView)
                {
                    return;
                }

                var screenSize = viewPort.Size;
                int planeI;
                double difference;
                var shown = FindBestCandidateCPlane(viewport: viewPort, directions: g_directions, 
                planeI: out planeI, angleDist: out difference);

                Plane currentPlane;
                if (!shown || planeI == -1)
                {
                    currentPlane = drawEventArgs.Viewport.ConstructionPlane();
                }
                else
                {
                   

                    currentPlane = g_directions[planeI];
                }

                string name;
                Color rectColor;
                Color fontColor;
                shown = GetConstructionPlaneNameAndColor(currentPlane, out name, out rectColor, out fontColor);

                // The box is 48 by 14 pixels, set 5 pixels in from the right edge with its top at
                // y 7, and the text is centered on it. In an 800-pixel-wide view, the box spans x
                // 747 to 795 and the text centers at (771, 13).
                var textPoint = new Point2d((screenSize.Width - 5 - 24), 13);
                var rectEnd = new Rectangle(screenSize.Width - 5 - 48, 7, 48, 14);

                drawEventArgs.Display.Draw2dRectangle(rectEnd, rectColor, 0, rectColor);
                drawEventArgs.Display.Draw2dText(name, fontColor, textPoint, true, 12);
            }
            catch (Exception e)
            {
                HostUtils.ExceptionReport(e);
            }
        }

        private static bool UpdateCPlane(RhinoViewport viewport, Plane plane)
        {
            viewport.SetConstructionPlane(plane);
            return true;
        }

        /// <summary>
        /// val is the triple product (v1 × v2) · sign, so Atan2 gives the angle between v1 and v2
        /// in (-π, π], negative when the cross product points against sign. For v1 = X and v2 = Y,
        /// sign = Z gives π/2 and sign = -Z gives -π/2.
        /// </summary>
        private double SignedAngle( Vector3d v1, Vector3d v2, Vector3d sign )
        {
            double dot = v1 * v2;
            double val = v1.X * v2.Y * sign.Z + v2.X * sign.Y * v1.Z + sign.X * v1.Y * v2.Z - v1.Z * v2.Y * sign.X - v2.Z * sign.Y * v1.X - sign.Z * v1.Y * v2.X;
            return Math.Atan2( val, dot );
        }

        /// <summary>
        /// True when the largest angle exceeds π − StickyAngle. With the 10-degree default the
        /// limit is 170°: a camera 5° off Top (175°) qualifies, but one 15° off (165°) does not.
        /// The out values are set even when the result is false.
        /// </summary>
        private bool FindBestCandidateCPlane(RhinoViewport viewport, Plane[] directions, out int planeI, out double angleDist)
        {
            var cameraDirection = viewport.CameraDirection;
            planeI = FindNearestPlane(cameraDirection, out angleDist, directions);
            if (planeI == -1)
            {
                return false;
            }
            return angleDist > System.Math.PI - StickyAngle;
        }

        /// <summary>
        /// Picks the normal at the largest angle to the camera direction, which is the normal
        /// pointing most back toward the camera. A plan camera looking along (0,0,-1) is at π from
        /// Top's +Z, so index 0 wins. On a tie, the strict comparison keeps the earlier index.
        /// </summary>
        private static int FindNearestPlane( Vector3d cameraDir, out double difference, Plane[] directions )
        {
            int index = -1;
            difference = double.NegativeInfinity;
            for (int i = 0; i < directions.Length; i++)
            {
                var planeNormal = directions[i].ZAxis;
                double curDiff = Vector3d.VectorAngle(planeNormal, cameraDir);
                if (curDiff > difference)
                {
                    difference = curDiff;
                    index = i;
                }
            }
            return index;
        }
    }
}
