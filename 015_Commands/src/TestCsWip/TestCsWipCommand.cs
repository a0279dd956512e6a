using Rhino;
using Rhino.Commands;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.DocObjects;
using Rhino.Geometry;
using System;

namespace TestCsWip
{
    public class TestCsWipCommand : Command
    {
      public override string EnglishName{ get { return "TestCsWip"; } }

      protected override Result RunCommand(RhinoDoc doc, RunMode mode)
      {
        //use a GetObject class to get the rails from the user
        Curve[] rails = new Curve[2];
        GetObject go = new GetObject();
        go.SetCommandPrompt("Select first rail");
        go.GeometryFilter = ObjectType.Curve;
        // Only closed curves are accepted here. The same getter is reused below, so the second
        // rail must be closed too.
        go.GeometryAttributeFilter = GeometryAttributeFilter.ClosedCurve;
        go.DisablePreSelect();
        go.SubObjectSelect = false;
        go.Get();
        if( go.CommandResult() != Result.Success )
          return go.CommandResult();
    
        //make sure it's a valid curve object
        rails[0] = go.Object(0).Curve();
        if( rails[0] == null )
          return Result.Failure;

        //do it again to get the second rail
        go.SetCommandPrompt("Select second rail");
        // The first rail stays selected while the second is picked.
        go.DeselectAllBeforePostSelect = false;
        go.Get();
        if( go.CommandResult() != Result.Success )
          return go.CommandResult();
        // Object(0) now refers to the pick from the second Get call.
        rails[1] = go.Object(0).Curve();
        if( rails[1] == null )
          return Result.Failure;

        //now get the cross-section curves
        GetObject go2 = new GetObject();
        go2.SetCommandPrompt("Select cross section curves");
        go2.GeometryFilter = ObjectType.Curve;
        go2.GeometryAttributeFilter = GeometryAttributeFilter.OpenCurve;
        go2.DisablePreSelect();
        go2.DeselectAllBeforePostSelect = false;
        go2.SubObjectSelect = false;
        // At least one curve must be picked, and zero as the maximum means there is no upper
        // limit.
        go2.GetMultiple(1, 0);
        if( go2.CommandResult() != Result.Success )
          return go2.CommandResult();

        //make sure every selected object is a valid curve
        Curve[] sections = new Curve[go2.ObjectCount];
        int i;
        for( i = 0; i < go2.ObjectCount; i++ )
        {
          sections[i] = go2.Object(i).Curve();
          if( sections[i] == null )
            return Result.Failure;
        }

        //call the SDK to create the surface
        Brep[] breps;
        // True is passed as the closed argument, and the document's absolute tolerance controls
        // fitting.
        breps = Brep.CreateFromSweep(rails[0], rails[1], sections, true, doc.ModelAbsoluteTolerance);
        // A null or empty result adds nothing, yet the command still returns Success.
        if( breps!=null && breps.Length>0 )
        {
          //it worked, add the new breps to the document
          foreach(Brep brep in breps)
            doc.Objects.Add(brep);

          //and redraw
          doc.Views.Redraw();
        }

        //return success
        return Result.Success;
      }
    }
}
