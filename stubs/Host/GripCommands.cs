// Stand-in for the CAD host's control-point commands: PointsOn shows the grips of the picked objects; Select selects
// the picked objects or grips ("object:gN" names grip N), leaving what was selected before.
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Input;
using Rhino.Input.Custom;

namespace Host
{
  class PointsOnCommand : Command
  {
    public override string EnglishName => "PointsOn";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var go = new GetObject();
      go.SetCommandPrompt("Select objects for control point display");
      go.GeometryFilter = ObjectType.Curve;
      if (go.GetMultiple(1, 0) != GetResult.Object) return Result.Cancel;
      foreach (var r in go.Objects()) r.Object().GripsOn = true;
      return Result.Success;
    }
  }

  class SelectCommand : Command
  {
    public override string EnglishName => "Select";
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      var go = new GetObject();
      go.SetCommandPrompt("Select objects");
      go.EnablePreSelect(false, true);
      if (go.GetMultiple(1, 0) != GetResult.Object) return Result.Cancel;
      foreach (var r in go.Objects()) r.Object().Select(true);
      return Result.Success;
    }
  }
}
