/*
 * Lets the user pick points one at a time while the points picked so far are previewed as a
 * connected polyline. TestDynamicDraw owns the list and adds each accepted point to it. It hands
 * that same list to a new GetDrawer for every pick, so the preview grows as points are added.
 * TestDimPreview returns Success and does nothing else.
 */
using System.Collections.Generic;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino;
using Rhino.Commands;
using Rhino.Display;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects;
using Rhino.Collections;
using GetResult = Rhino.Input.GetResult;

namespace Commands.Commands.Developer
{
    public class GetDrawer : GetPoint
    {
        private List<Point3d> m_points;
        public GetDrawer(ref List<Point3d> points)
        {
            m_points = points;


        }
        protected override void OnDynamicDraw(GetPointDrawEventArgs e)
        {

            // Starting at 1 joins each point to the one before it. With fewer than two points
            // nothing is drawn; three points give the segments 0-1 and 1-2.
            for (int i = 1; i < m_points.Count; i++)
            {
                e.Display.DrawLine(m_points[i-1], m_points[i],
                    e.Display.DisplayPipelineAttributes.CurveColor);
            }
           base.OnDynamicDraw(e);
        }
    }

   [CommandStyle(Style.Hidden)]
   public class TestDynamicDraw : Rhino.Commands.Command
   {
     public override string EnglishName { get { return "TestDynamicDraw"; } }

     protected override Result RunCommand(RhinoDoc doc, RunMode mode)
     {
       GetResult gr = GetResult.NoResult;
       List<Point3d> points = new List<Point3d>();
       
       // The loop repeats until a pick returns Cancel or Nothing. Each pass builds a new getter on
       // the same list.
       while ((GetResult.Cancel!=gr) && (GetResult.Nothing!=gr))
       {
         GetDrawer gd = new GetDrawer(ref points);
         gr = gd.Get();
         if (gr == GetResult.Point)
         {
           points.Add(gd.Point());
         }
       }
       
       return Result.Success;
     }
   }

   [CommandStyle(Style.Hidden)]
   public class TestDimPreview : Rhino.Commands.Command
   {
     public override string EnglishName { get { return "TestDimPreview"; } }

     protected override Result RunCommand(RhinoDoc doc, RunMode mode)
     {
       return Result.Success;
     }
   }
}
